namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("PartnerDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class PartnerDS : global::System.Data.DataSet {

        private HBPARTNER_CHECKPOINTDataTable tableHBPARTNER_CHECKPOINT;

        private HBPARTNERADRDataTable tableHBPARTNERADR;

        private HBPARTNERADRTELDataTable tableHBPARTNERADRTEL;

        private HBPARTNERBNKDataTable tableHBPARTNERBNK;

        private HBPARTNERCONTACTSEMAILDataTable tableHBPARTNERCONTACTSEMAIL;

        private HBPARTNERCONTACTSDataTable tableHBPARTNERCONTACTS;

        private HBPARTNERCONTACTSTELDataTable tableHBPARTNERCONTACTSTEL;

        private HBPARTNERDataTable tableHBPARTNER;

        private HBPARTNERGRPDataTable tableHBPARTNERGRP;

        private HBPARTNERHISTORYDataTable tableHBPARTNERHISTORY;

        private HBPARTNERONEDataTable tableHBPARTNERONE;

        private HBPARTNEREXTDataTable tableHBPARTNEREXT;

        private PARTNDFHISTDataTable tablePARTNDFHIST;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public PartnerDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected PartnerDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public HBPARTNER_CHECKPOINTDataTable HBPARTNER_CHECKPOINT {
            get {
                return this.tableHBPARTNER_CHECKPOINT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBPARTNERADRDataTable HBPARTNERADR {
            get {
                return this.tableHBPARTNERADR;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBPARTNERADRTELDataTable HBPARTNERADRTEL {
            get {
                return this.tableHBPARTNERADRTEL;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBPARTNERBNKDataTable HBPARTNERBNK {
            get {
                return this.tableHBPARTNERBNK;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBPARTNERCONTACTSEMAILDataTable HBPARTNERCONTACTSEMAIL {
            get {
                return this.tableHBPARTNERCONTACTSEMAIL;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBPARTNERCONTACTSDataTable HBPARTNERCONTACTS {
            get {
                return this.tableHBPARTNERCONTACTS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBPARTNERCONTACTSTELDataTable HBPARTNERCONTACTSTEL {
            get {
                return this.tableHBPARTNERCONTACTSTEL;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBPARTNERDataTable HBPARTNER {
            get {
                return this.tableHBPARTNER;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBPARTNERGRPDataTable HBPARTNERGRP {
            get {
                return this.tableHBPARTNERGRP;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBPARTNERHISTORYDataTable HBPARTNERHISTORY {
            get {
                return this.tableHBPARTNERHISTORY;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBPARTNERONEDataTable HBPARTNERONE {
            get {
                return this.tableHBPARTNERONE;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBPARTNEREXTDataTable HBPARTNEREXT {
            get {
                return this.tableHBPARTNEREXT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PARTNDFHISTDataTable PARTNDFHIST {
            get {
                return this.tablePARTNDFHIST;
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
            PartnerDS cln = ((PartnerDS)(base.Clone()));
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
            if ((ds.Tables["HBPARTNER_CHECKPOINT"] != null)) {
                base.Tables.Add(new HBPARTNER_CHECKPOINTDataTable(ds.Tables["HBPARTNER_CHECKPOINT"]));
            }
            if ((ds.Tables["HBPARTNERADR"] != null)) {
                base.Tables.Add(new HBPARTNERADRDataTable(ds.Tables["HBPARTNERADR"]));
            }
            if ((ds.Tables["HBPARTNERADRTEL"] != null)) {
                base.Tables.Add(new HBPARTNERADRTELDataTable(ds.Tables["HBPARTNERADRTEL"]));
            }
            if ((ds.Tables["HBPARTNERBNK"] != null)) {
                base.Tables.Add(new HBPARTNERBNKDataTable(ds.Tables["HBPARTNERBNK"]));
            }
            if ((ds.Tables["HBPARTNERCONTACTSEMAIL"] != null)) {
                base.Tables.Add(new HBPARTNERCONTACTSEMAILDataTable(ds.Tables["HBPARTNERCONTACTSEMAIL"]));
            }
            if ((ds.Tables["HBPARTNERCONTACTS"] != null)) {
                base.Tables.Add(new HBPARTNERCONTACTSDataTable(ds.Tables["HBPARTNERCONTACTS"]));
            }
            if ((ds.Tables["HBPARTNERCONTACTSTEL"] != null)) {
                base.Tables.Add(new HBPARTNERCONTACTSTELDataTable(ds.Tables["HBPARTNERCONTACTSTEL"]));
            }
            if ((ds.Tables["HBPARTNER"] != null)) {
                base.Tables.Add(new HBPARTNERDataTable(ds.Tables["HBPARTNER"]));
            }
            if ((ds.Tables["HBPARTNERGRP"] != null)) {
                base.Tables.Add(new HBPARTNERGRPDataTable(ds.Tables["HBPARTNERGRP"]));
            }
            if ((ds.Tables["HBPARTNERHISTORY"] != null)) {
                base.Tables.Add(new HBPARTNERHISTORYDataTable(ds.Tables["HBPARTNERHISTORY"]));
            }
            if ((ds.Tables["HBPARTNERONE"] != null)) {
                base.Tables.Add(new HBPARTNERONEDataTable(ds.Tables["HBPARTNERONE"]));
            }
            if ((ds.Tables["HBPARTNEREXT"] != null)) {
                base.Tables.Add(new HBPARTNEREXTDataTable(ds.Tables["HBPARTNEREXT"]));
            }
            if ((ds.Tables["PARTNDFHIST"] != null)) {
                base.Tables.Add(new PARTNDFHISTDataTable(ds.Tables["PARTNDFHIST"]));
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
            this.tableHBPARTNER_CHECKPOINT = ((HBPARTNER_CHECKPOINTDataTable)(base.Tables["HBPARTNER_CHECKPOINT"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNER_CHECKPOINT != null)) {
                    this.tableHBPARTNER_CHECKPOINT.InitVars();
                }
            }
            this.tableHBPARTNERADR = ((HBPARTNERADRDataTable)(base.Tables["HBPARTNERADR"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNERADR != null)) {
                    this.tableHBPARTNERADR.InitVars();
                }
            }
            this.tableHBPARTNERADRTEL = ((HBPARTNERADRTELDataTable)(base.Tables["HBPARTNERADRTEL"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNERADRTEL != null)) {
                    this.tableHBPARTNERADRTEL.InitVars();
                }
            }
            this.tableHBPARTNERBNK = ((HBPARTNERBNKDataTable)(base.Tables["HBPARTNERBNK"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNERBNK != null)) {
                    this.tableHBPARTNERBNK.InitVars();
                }
            }
            this.tableHBPARTNERCONTACTSEMAIL = ((HBPARTNERCONTACTSEMAILDataTable)(base.Tables["HBPARTNERCONTACTSEMAIL"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNERCONTACTSEMAIL != null)) {
                    this.tableHBPARTNERCONTACTSEMAIL.InitVars();
                }
            }
            this.tableHBPARTNERCONTACTS = ((HBPARTNERCONTACTSDataTable)(base.Tables["HBPARTNERCONTACTS"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNERCONTACTS != null)) {
                    this.tableHBPARTNERCONTACTS.InitVars();
                }
            }
            this.tableHBPARTNERCONTACTSTEL = ((HBPARTNERCONTACTSTELDataTable)(base.Tables["HBPARTNERCONTACTSTEL"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNERCONTACTSTEL != null)) {
                    this.tableHBPARTNERCONTACTSTEL.InitVars();
                }
            }
            this.tableHBPARTNER = ((HBPARTNERDataTable)(base.Tables["HBPARTNER"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNER != null)) {
                    this.tableHBPARTNER.InitVars();
                }
            }
            this.tableHBPARTNERGRP = ((HBPARTNERGRPDataTable)(base.Tables["HBPARTNERGRP"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNERGRP != null)) {
                    this.tableHBPARTNERGRP.InitVars();
                }
            }
            this.tableHBPARTNERHISTORY = ((HBPARTNERHISTORYDataTable)(base.Tables["HBPARTNERHISTORY"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNERHISTORY != null)) {
                    this.tableHBPARTNERHISTORY.InitVars();
                }
            }
            this.tableHBPARTNERONE = ((HBPARTNERONEDataTable)(base.Tables["HBPARTNERONE"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNERONE != null)) {
                    this.tableHBPARTNERONE.InitVars();
                }
            }
            this.tableHBPARTNEREXT = ((HBPARTNEREXTDataTable)(base.Tables["HBPARTNEREXT"]));
            if ((initTable == true)) {
                if ((this.tableHBPARTNEREXT != null)) {
                    this.tableHBPARTNEREXT.InitVars();
                }
            }
            this.tablePARTNDFHIST = ((PARTNDFHISTDataTable)(base.Tables["PARTNDFHIST"]));
            if ((initTable == true)) {
                if ((this.tablePARTNDFHIST != null)) {
                    this.tablePARTNDFHIST.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "PartnerDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/PartnerDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableHBPARTNER_CHECKPOINT = new HBPARTNER_CHECKPOINTDataTable();
            base.Tables.Add(this.tableHBPARTNER_CHECKPOINT);
            this.tableHBPARTNERADR = new HBPARTNERADRDataTable();
            base.Tables.Add(this.tableHBPARTNERADR);
            this.tableHBPARTNERADRTEL = new HBPARTNERADRTELDataTable();
            base.Tables.Add(this.tableHBPARTNERADRTEL);
            this.tableHBPARTNERBNK = new HBPARTNERBNKDataTable();
            base.Tables.Add(this.tableHBPARTNERBNK);
            this.tableHBPARTNERCONTACTSEMAIL = new HBPARTNERCONTACTSEMAILDataTable();
            base.Tables.Add(this.tableHBPARTNERCONTACTSEMAIL);
            this.tableHBPARTNERCONTACTS = new HBPARTNERCONTACTSDataTable();
            base.Tables.Add(this.tableHBPARTNERCONTACTS);
            this.tableHBPARTNERCONTACTSTEL = new HBPARTNERCONTACTSTELDataTable();
            base.Tables.Add(this.tableHBPARTNERCONTACTSTEL);
            this.tableHBPARTNER = new HBPARTNERDataTable();
            base.Tables.Add(this.tableHBPARTNER);
            this.tableHBPARTNERGRP = new HBPARTNERGRPDataTable();
            base.Tables.Add(this.tableHBPARTNERGRP);
            this.tableHBPARTNERHISTORY = new HBPARTNERHISTORYDataTable();
            base.Tables.Add(this.tableHBPARTNERHISTORY);
            this.tableHBPARTNERONE = new HBPARTNERONEDataTable();
            base.Tables.Add(this.tableHBPARTNERONE);
            this.tableHBPARTNEREXT = new HBPARTNEREXTDataTable();
            base.Tables.Add(this.tableHBPARTNEREXT);
            this.tablePARTNDFHIST = new PARTNDFHISTDataTable();
            base.Tables.Add(this.tablePARTNDFHIST);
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
            PartnerDS ds = new PartnerDS();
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

        public delegate void HBPARTNER_CHECKPOINTRowChangeEventHandler(object sender, HBPARTNER_CHECKPOINTRowChangeEvent e);

        public delegate void HBPARTNERADRRowChangeEventHandler(object sender, HBPARTNERADRRowChangeEvent e);

        public delegate void HBPARTNERADRTELRowChangeEventHandler(object sender, HBPARTNERADRTELRowChangeEvent e);

        public delegate void HBPARTNERBNKRowChangeEventHandler(object sender, HBPARTNERBNKRowChangeEvent e);

        public delegate void HBPARTNERCONTACTSEMAILRowChangeEventHandler(object sender, HBPARTNERCONTACTSEMAILRowChangeEvent e);

        public delegate void HBPARTNERCONTACTSRowChangeEventHandler(object sender, HBPARTNERCONTACTSRowChangeEvent e);

        public delegate void HBPARTNERCONTACTSTELRowChangeEventHandler(object sender, HBPARTNERCONTACTSTELRowChangeEvent e);

        public delegate void HBPARTNERRowChangeEventHandler(object sender, HBPARTNERRowChangeEvent e);

        public delegate void HBPARTNERGRPRowChangeEventHandler(object sender, HBPARTNERGRPRowChangeEvent e);

        public delegate void HBPARTNERHISTORYRowChangeEventHandler(object sender, HBPARTNERHISTORYRowChangeEvent e);

        public delegate void HBPARTNERONERowChangeEventHandler(object sender, HBPARTNERONERowChangeEvent e);

        public delegate void HBPARTNEREXTRowChangeEventHandler(object sender, HBPARTNEREXTRowChangeEvent e);

        public delegate void PARTNDFHISTRowChangeEventHandler(object sender, PARTNDFHISTRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class HBPARTNER_CHECKPOINTDataTable : global::System.Data.TypedTableBase<HBPARTNER_CHECKPOINTRow> {

            private global::System.Data.DataColumn columnADDRESS;

            private global::System.Data.DataColumn columnCHECKDATE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDATEFROM;

            private global::System.Data.DataColumn columnDEPT;

            private global::System.Data.DataColumn columnEDRPOU;

            private global::System.Data.DataColumn columnIDPARTNER;

            private global::System.Data.DataColumn columnINDTAXNUM;

            private global::System.Data.DataColumn columnLONGNAME;

            private global::System.Data.DataColumn columnPHONENUM;

            private global::System.Data.DataColumn columnSHORTNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNER_CHECKPOINTDataTable() {
                this.TableName = "HBPARTNER_CHECKPOINT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNER_CHECKPOINTDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNER_CHECKPOINTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ADDRESSColumn {
                get {
                    return this.columnADDRESS;
                }
            }

            public global::System.Data.DataColumn CHECKDATEColumn {
                get {
                    return this.columnCHECKDATE;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn DATEFROMColumn {
                get {
                    return this.columnDATEFROM;
                }
            }

            public global::System.Data.DataColumn DEPTColumn {
                get {
                    return this.columnDEPT;
                }
            }

            public global::System.Data.DataColumn EDRPOUColumn {
                get {
                    return this.columnEDRPOU;
                }
            }

            public global::System.Data.DataColumn IDPARTNERColumn {
                get {
                    return this.columnIDPARTNER;
                }
            }

            public global::System.Data.DataColumn INDTAXNUMColumn {
                get {
                    return this.columnINDTAXNUM;
                }
            }

            public global::System.Data.DataColumn LONGNAMEColumn {
                get {
                    return this.columnLONGNAME;
                }
            }

            public global::System.Data.DataColumn PHONENUMColumn {
                get {
                    return this.columnPHONENUM;
                }
            }

            public global::System.Data.DataColumn SHORTNAMEColumn {
                get {
                    return this.columnSHORTNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNER_CHECKPOINTRow this[int index] {
                get {
                    return ((HBPARTNER_CHECKPOINTRow)(this.Rows[index]));
                }
            }

            public event HBPARTNER_CHECKPOINTRowChangeEventHandler HBPARTNER_CHECKPOINTRowChanging;

            public event HBPARTNER_CHECKPOINTRowChangeEventHandler HBPARTNER_CHECKPOINTRowChanged;

            public event HBPARTNER_CHECKPOINTRowChangeEventHandler HBPARTNER_CHECKPOINTRowDeleting;

            public event HBPARTNER_CHECKPOINTRowChangeEventHandler HBPARTNER_CHECKPOINTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNER_CHECKPOINTRow(HBPARTNER_CHECKPOINTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNER_CHECKPOINTRow AddHBPARTNER_CHECKPOINTRow(string ADDRESS, global::System.DateTime CHECKDATE, int CODE, global::System.DateTime DATEFROM, string DEPT, string EDRPOU, long IDPARTNER, string INDTAXNUM, string LONGNAME, string PHONENUM, string SHORTNAME) {
                HBPARTNER_CHECKPOINTRow rowHBPARTNER_CHECKPOINTRow = ((HBPARTNER_CHECKPOINTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ADDRESS,
                        CHECKDATE,
                        CODE,
                        DATEFROM,
                        DEPT,
                        EDRPOU,
                        IDPARTNER,
                        INDTAXNUM,
                        LONGNAME,
                        PHONENUM,
                        SHORTNAME};
                rowHBPARTNER_CHECKPOINTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNER_CHECKPOINTRow);
                return rowHBPARTNER_CHECKPOINTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNER_CHECKPOINTDataTable cln = ((HBPARTNER_CHECKPOINTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNER_CHECKPOINTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnADDRESS = base.Columns["ADDRESS"];
                this.columnCHECKDATE = base.Columns["CHECKDATE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDATEFROM = base.Columns["DATEFROM"];
                this.columnDEPT = base.Columns["DEPT"];
                this.columnEDRPOU = base.Columns["EDRPOU"];
                this.columnIDPARTNER = base.Columns["IDPARTNER"];
                this.columnINDTAXNUM = base.Columns["INDTAXNUM"];
                this.columnLONGNAME = base.Columns["LONGNAME"];
                this.columnPHONENUM = base.Columns["PHONENUM"];
                this.columnSHORTNAME = base.Columns["SHORTNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnADDRESS = new global::System.Data.DataColumn("ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDRESS);
                this.columnCHECKDATE = new global::System.Data.DataColumn("CHECKDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECKDATE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDATEFROM = new global::System.Data.DataColumn("DATEFROM", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEFROM);
                this.columnDEPT = new global::System.Data.DataColumn("DEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPT);
                this.columnEDRPOU = new global::System.Data.DataColumn("EDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDRPOU);
                this.columnIDPARTNER = new global::System.Data.DataColumn("IDPARTNER", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARTNER);
                this.columnINDTAXNUM = new global::System.Data.DataColumn("INDTAXNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINDTAXNUM);
                this.columnLONGNAME = new global::System.Data.DataColumn("LONGNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLONGNAME);
                this.columnPHONENUM = new global::System.Data.DataColumn("PHONENUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPHONENUM);
                this.columnSHORTNAME = new global::System.Data.DataColumn("SHORTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHORTNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNER_CHECKPOINTRow NewHBPARTNER_CHECKPOINTRow() {
                return ((HBPARTNER_CHECKPOINTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNER_CHECKPOINTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNER_CHECKPOINTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNER_CHECKPOINTRowChanged != null)) {
                    this.HBPARTNER_CHECKPOINTRowChanged(this, new HBPARTNER_CHECKPOINTRowChangeEvent(((HBPARTNER_CHECKPOINTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNER_CHECKPOINTRowChanging != null)) {
                    this.HBPARTNER_CHECKPOINTRowChanging(this, new HBPARTNER_CHECKPOINTRowChangeEvent(((HBPARTNER_CHECKPOINTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNER_CHECKPOINTRowDeleted != null)) {
                    this.HBPARTNER_CHECKPOINTRowDeleted(this, new HBPARTNER_CHECKPOINTRowChangeEvent(((HBPARTNER_CHECKPOINTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNER_CHECKPOINTRowDeleting != null)) {
                    this.HBPARTNER_CHECKPOINTRowDeleting(this, new HBPARTNER_CHECKPOINTRowChangeEvent(((HBPARTNER_CHECKPOINTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNER_CHECKPOINTRow(HBPARTNER_CHECKPOINTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNER_CHECKPOINTDataTable";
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
        public partial class HBPARTNERADRDataTable : global::System.Data.TypedTableBase<HBPARTNERADRRow> {

            private global::System.Data.DataColumn columnADDADDRESS;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnEMAIL;

            private global::System.Data.DataColumn columnIDPARTNER;

            private global::System.Data.DataColumn columnJUR;

            private global::System.Data.DataColumn columnCOUNTRY;

            private global::System.Data.DataColumn columnREGION;

            private global::System.Data.DataColumn columnZIP;

            private global::System.Data.DataColumn columnWWW;

            private global::System.Data.DataColumn columnCOMMENTS;

            private global::System.Data.DataColumn columnCOUNTRYNAME;

            private global::System.Data.DataColumn columnREGIONNAME;

            private global::System.Data.DataColumn columnAREA;

            private global::System.Data.DataColumn columnAREANAME;

            private global::System.Data.DataColumn columnLOCALITY;

            private global::System.Data.DataColumn columnLOCALITYNAME;

            private global::System.Data.DataColumn columnSTREET;

            private global::System.Data.DataColumn columnSTREETNAME;

            private global::System.Data.DataColumn columnSTREETCAT;

            private global::System.Data.DataColumn columnSTREETCATNAME;

            private global::System.Data.DataColumn columnBUILDNUM;

            private global::System.Data.DataColumn columnBUILDLETTER;

            private global::System.Data.DataColumn columnCORPSNUM;

            private global::System.Data.DataColumn columnAPARTNUM;

            private global::System.Data.DataColumn columnCITYTYPE;

            private global::System.Data.DataColumn columnCITYTYPENAME;

            private global::System.Data.DataColumn columnAPARTTYPE;

            private global::System.Data.DataColumn columnAPARTTYPENAME;

            private global::System.Data.DataColumn columnDISTRICT;

            private global::System.Data.DataColumn columnDISTRICTNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERADRDataTable() {
                this.TableName = "HBPARTNERADR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERADRDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNERADRDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ADDADDRESSColumn {
                get {
                    return this.columnADDADDRESS;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn EMAILColumn {
                get {
                    return this.columnEMAIL;
                }
            }

            public global::System.Data.DataColumn IDPARTNERColumn {
                get {
                    return this.columnIDPARTNER;
                }
            }

            public global::System.Data.DataColumn JURColumn {
                get {
                    return this.columnJUR;
                }
            }

            public global::System.Data.DataColumn COUNTRYColumn {
                get {
                    return this.columnCOUNTRY;
                }
            }

            public global::System.Data.DataColumn REGIONColumn {
                get {
                    return this.columnREGION;
                }
            }

            public global::System.Data.DataColumn ZIPColumn {
                get {
                    return this.columnZIP;
                }
            }

            public global::System.Data.DataColumn WWWColumn {
                get {
                    return this.columnWWW;
                }
            }

            public global::System.Data.DataColumn COMMENTSColumn {
                get {
                    return this.columnCOMMENTS;
                }
            }

            public global::System.Data.DataColumn COUNTRYNAMEColumn {
                get {
                    return this.columnCOUNTRYNAME;
                }
            }

            public global::System.Data.DataColumn REGIONNAMEColumn {
                get {
                    return this.columnREGIONNAME;
                }
            }

            public global::System.Data.DataColumn AREAColumn {
                get {
                    return this.columnAREA;
                }
            }

            public global::System.Data.DataColumn AREANAMEColumn {
                get {
                    return this.columnAREANAME;
                }
            }

            public global::System.Data.DataColumn LOCALITYColumn {
                get {
                    return this.columnLOCALITY;
                }
            }

            public global::System.Data.DataColumn LOCALITYNAMEColumn {
                get {
                    return this.columnLOCALITYNAME;
                }
            }

            public global::System.Data.DataColumn STREETColumn {
                get {
                    return this.columnSTREET;
                }
            }

            public global::System.Data.DataColumn STREETNAMEColumn {
                get {
                    return this.columnSTREETNAME;
                }
            }

            public global::System.Data.DataColumn STREETCATColumn {
                get {
                    return this.columnSTREETCAT;
                }
            }

            public global::System.Data.DataColumn STREETCATNAMEColumn {
                get {
                    return this.columnSTREETCATNAME;
                }
            }

            public global::System.Data.DataColumn BUILDNUMColumn {
                get {
                    return this.columnBUILDNUM;
                }
            }

            public global::System.Data.DataColumn BUILDLETTERColumn {
                get {
                    return this.columnBUILDLETTER;
                }
            }

            public global::System.Data.DataColumn CORPSNUMColumn {
                get {
                    return this.columnCORPSNUM;
                }
            }

            public global::System.Data.DataColumn APARTNUMColumn {
                get {
                    return this.columnAPARTNUM;
                }
            }

            public global::System.Data.DataColumn CITYTYPEColumn {
                get {
                    return this.columnCITYTYPE;
                }
            }

            public global::System.Data.DataColumn CITYTYPENAMEColumn {
                get {
                    return this.columnCITYTYPENAME;
                }
            }

            public global::System.Data.DataColumn APARTTYPEColumn {
                get {
                    return this.columnAPARTTYPE;
                }
            }

            public global::System.Data.DataColumn APARTTYPENAMEColumn {
                get {
                    return this.columnAPARTTYPENAME;
                }
            }

            public global::System.Data.DataColumn DISTRICTColumn {
                get {
                    return this.columnDISTRICT;
                }
            }

            public global::System.Data.DataColumn DISTRICTNAMEColumn {
                get {
                    return this.columnDISTRICTNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNERADRRow this[int index] {
                get {
                    return ((HBPARTNERADRRow)(this.Rows[index]));
                }
            }

            public event HBPARTNERADRRowChangeEventHandler HBPARTNERADRRowChanging;

            public event HBPARTNERADRRowChangeEventHandler HBPARTNERADRRowChanged;

            public event HBPARTNERADRRowChangeEventHandler HBPARTNERADRRowDeleting;

            public event HBPARTNERADRRowChangeEventHandler HBPARTNERADRRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNERADRRow(HBPARTNERADRRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERADRRow AddHBPARTNERADRRow(string ADDADDRESS, long CODE, string EMAIL, long IDPARTNER, int JUR, string COUNTRY, string REGION, string ZIP, string WWW, string COMMENTS, string COUNTRYNAME, string REGIONNAME, string AREA, string AREANAME, string LOCALITY, string LOCALITYNAME, string STREET, string STREETNAME, string STREETCAT, string STREETCATNAME, string BUILDNUM, string BUILDLETTER, string CORPSNUM, string APARTNUM, string CITYTYPE, string CITYTYPENAME, string APARTTYPE, string APARTTYPENAME, string DISTRICT, string DISTRICTNAME) {
                HBPARTNERADRRow rowHBPARTNERADRRow = ((HBPARTNERADRRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ADDADDRESS,
                        CODE,
                        EMAIL,
                        IDPARTNER,
                        JUR,
                        COUNTRY,
                        REGION,
                        ZIP,
                        WWW,
                        COMMENTS,
                        COUNTRYNAME,
                        REGIONNAME,
                        AREA,
                        AREANAME,
                        LOCALITY,
                        LOCALITYNAME,
                        STREET,
                        STREETNAME,
                        STREETCAT,
                        STREETCATNAME,
                        BUILDNUM,
                        BUILDLETTER,
                        CORPSNUM,
                        APARTNUM,
                        CITYTYPE,
                        CITYTYPENAME,
                        APARTTYPE,
                        APARTTYPENAME,
                        DISTRICT,
                        DISTRICTNAME};
                rowHBPARTNERADRRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNERADRRow);
                return rowHBPARTNERADRRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNERADRDataTable cln = ((HBPARTNERADRDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNERADRDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnADDADDRESS = base.Columns["ADDADDRESS"];
                this.columnCODE = base.Columns["CODE"];
                this.columnEMAIL = base.Columns["EMAIL"];
                this.columnIDPARTNER = base.Columns["IDPARTNER"];
                this.columnJUR = base.Columns["JUR"];
                this.columnCOUNTRY = base.Columns["COUNTRY"];
                this.columnREGION = base.Columns["REGION"];
                this.columnZIP = base.Columns["ZIP"];
                this.columnWWW = base.Columns["WWW"];
                this.columnCOMMENTS = base.Columns["COMMENTS"];
                this.columnCOUNTRYNAME = base.Columns["COUNTRYNAME"];
                this.columnREGIONNAME = base.Columns["REGIONNAME"];
                this.columnAREA = base.Columns["AREA"];
                this.columnAREANAME = base.Columns["AREANAME"];
                this.columnLOCALITY = base.Columns["LOCALITY"];
                this.columnLOCALITYNAME = base.Columns["LOCALITYNAME"];
                this.columnSTREET = base.Columns["STREET"];
                this.columnSTREETNAME = base.Columns["STREETNAME"];
                this.columnSTREETCAT = base.Columns["STREETCAT"];
                this.columnSTREETCATNAME = base.Columns["STREETCATNAME"];
                this.columnBUILDNUM = base.Columns["BUILDNUM"];
                this.columnBUILDLETTER = base.Columns["BUILDLETTER"];
                this.columnCORPSNUM = base.Columns["CORPSNUM"];
                this.columnAPARTNUM = base.Columns["APARTNUM"];
                this.columnCITYTYPE = base.Columns["CITYTYPE"];
                this.columnCITYTYPENAME = base.Columns["CITYTYPENAME"];
                this.columnAPARTTYPE = base.Columns["APARTTYPE"];
                this.columnAPARTTYPENAME = base.Columns["APARTTYPENAME"];
                this.columnDISTRICT = base.Columns["DISTRICT"];
                this.columnDISTRICTNAME = base.Columns["DISTRICTNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnADDADDRESS = new global::System.Data.DataColumn("ADDADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDADDRESS);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnEMAIL = new global::System.Data.DataColumn("EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL);
                this.columnIDPARTNER = new global::System.Data.DataColumn("IDPARTNER", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARTNER);
                this.columnJUR = new global::System.Data.DataColumn("JUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJUR);
                this.columnCOUNTRY = new global::System.Data.DataColumn("COUNTRY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOUNTRY);
                this.columnREGION = new global::System.Data.DataColumn("REGION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREGION);
                this.columnZIP = new global::System.Data.DataColumn("ZIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZIP);
                this.columnWWW = new global::System.Data.DataColumn("WWW", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWWW);
                this.columnCOMMENTS = new global::System.Data.DataColumn("COMMENTS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMMENTS);
                this.columnCOUNTRYNAME = new global::System.Data.DataColumn("COUNTRYNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOUNTRYNAME);
                this.columnREGIONNAME = new global::System.Data.DataColumn("REGIONNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREGIONNAME);
                this.columnAREA = new global::System.Data.DataColumn("AREA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAREA);
                this.columnAREANAME = new global::System.Data.DataColumn("AREANAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAREANAME);
                this.columnLOCALITY = new global::System.Data.DataColumn("LOCALITY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLOCALITY);
                this.columnLOCALITYNAME = new global::System.Data.DataColumn("LOCALITYNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLOCALITYNAME);
                this.columnSTREET = new global::System.Data.DataColumn("STREET", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREET);
                this.columnSTREETNAME = new global::System.Data.DataColumn("STREETNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREETNAME);
                this.columnSTREETCAT = new global::System.Data.DataColumn("STREETCAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREETCAT);
                this.columnSTREETCATNAME = new global::System.Data.DataColumn("STREETCATNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREETCATNAME);
                this.columnBUILDNUM = new global::System.Data.DataColumn("BUILDNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUILDNUM);
                this.columnBUILDLETTER = new global::System.Data.DataColumn("BUILDLETTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUILDLETTER);
                this.columnCORPSNUM = new global::System.Data.DataColumn("CORPSNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCORPSNUM);
                this.columnAPARTNUM = new global::System.Data.DataColumn("APARTNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPARTNUM);
                this.columnCITYTYPE = new global::System.Data.DataColumn("CITYTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCITYTYPE);
                this.columnCITYTYPENAME = new global::System.Data.DataColumn("CITYTYPENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCITYTYPENAME);
                this.columnAPARTTYPE = new global::System.Data.DataColumn("APARTTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPARTTYPE);
                this.columnAPARTTYPENAME = new global::System.Data.DataColumn("APARTTYPENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPARTTYPENAME);
                this.columnDISTRICT = new global::System.Data.DataColumn("DISTRICT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISTRICT);
                this.columnDISTRICTNAME = new global::System.Data.DataColumn("DISTRICTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISTRICTNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERADRRow NewHBPARTNERADRRow() {
                return ((HBPARTNERADRRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNERADRRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNERADRRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNERADRRowChanged != null)) {
                    this.HBPARTNERADRRowChanged(this, new HBPARTNERADRRowChangeEvent(((HBPARTNERADRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNERADRRowChanging != null)) {
                    this.HBPARTNERADRRowChanging(this, new HBPARTNERADRRowChangeEvent(((HBPARTNERADRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNERADRRowDeleted != null)) {
                    this.HBPARTNERADRRowDeleted(this, new HBPARTNERADRRowChangeEvent(((HBPARTNERADRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNERADRRowDeleting != null)) {
                    this.HBPARTNERADRRowDeleting(this, new HBPARTNERADRRowChangeEvent(((HBPARTNERADRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNERADRRow(HBPARTNERADRRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNERADRDataTable";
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
        public partial class HBPARTNERADRTELDataTable : global::System.Data.TypedTableBase<HBPARTNERADRTELRow> {

            private global::System.Data.DataColumn columnPARTNERADR;

            private global::System.Data.DataColumn columnTELNUM;

            private global::System.Data.DataColumn columnCITYCODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERADRTELDataTable() {
                this.TableName = "HBPARTNERADRTEL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERADRTELDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNERADRTELDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn PARTNERADRColumn {
                get {
                    return this.columnPARTNERADR;
                }
            }

            public global::System.Data.DataColumn TELNUMColumn {
                get {
                    return this.columnTELNUM;
                }
            }

            public global::System.Data.DataColumn CITYCODEColumn {
                get {
                    return this.columnCITYCODE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNERADRTELRow this[int index] {
                get {
                    return ((HBPARTNERADRTELRow)(this.Rows[index]));
                }
            }

            public event HBPARTNERADRTELRowChangeEventHandler HBPARTNERADRTELRowChanging;

            public event HBPARTNERADRTELRowChangeEventHandler HBPARTNERADRTELRowChanged;

            public event HBPARTNERADRTELRowChangeEventHandler HBPARTNERADRTELRowDeleting;

            public event HBPARTNERADRTELRowChangeEventHandler HBPARTNERADRTELRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNERADRTELRow(HBPARTNERADRTELRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERADRTELRow AddHBPARTNERADRTELRow(long PARTNERADR, string TELNUM, long CITYCODE) {
                HBPARTNERADRTELRow rowHBPARTNERADRTELRow = ((HBPARTNERADRTELRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PARTNERADR,
                        TELNUM,
                        CITYCODE};
                rowHBPARTNERADRTELRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNERADRTELRow);
                return rowHBPARTNERADRTELRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNERADRTELDataTable cln = ((HBPARTNERADRTELDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNERADRTELDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnPARTNERADR = base.Columns["PARTNERADR"];
                this.columnTELNUM = base.Columns["TELNUM"];
                this.columnCITYCODE = base.Columns["CITYCODE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnPARTNERADR = new global::System.Data.DataColumn("PARTNERADR", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTNERADR);
                this.columnTELNUM = new global::System.Data.DataColumn("TELNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTELNUM);
                this.columnCITYCODE = new global::System.Data.DataColumn("CITYCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCITYCODE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERADRTELRow NewHBPARTNERADRTELRow() {
                return ((HBPARTNERADRTELRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNERADRTELRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNERADRTELRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNERADRTELRowChanged != null)) {
                    this.HBPARTNERADRTELRowChanged(this, new HBPARTNERADRTELRowChangeEvent(((HBPARTNERADRTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNERADRTELRowChanging != null)) {
                    this.HBPARTNERADRTELRowChanging(this, new HBPARTNERADRTELRowChangeEvent(((HBPARTNERADRTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNERADRTELRowDeleted != null)) {
                    this.HBPARTNERADRTELRowDeleted(this, new HBPARTNERADRTELRowChangeEvent(((HBPARTNERADRTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNERADRTELRowDeleting != null)) {
                    this.HBPARTNERADRTELRowDeleting(this, new HBPARTNERADRTELRowChangeEvent(((HBPARTNERADRTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNERADRTELRow(HBPARTNERADRTELRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNERADRTELDataTable";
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
        public partial class HBPARTNERBNKDataTable : global::System.Data.TypedTableBase<HBPARTNERBNKRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPARTNER;

            private global::System.Data.DataColumn columnMAIN;

            private global::System.Data.DataColumn columnBANK;

            private global::System.Data.DataColumn columnACCNUM;

            private global::System.Data.DataColumn columnACCTYPE;

            private global::System.Data.DataColumn columnCURR;

            private global::System.Data.DataColumn columnBANKNAME;

            private global::System.Data.DataColumn columnACCTYPENAME;

            private global::System.Data.DataColumn columnCURRNAME;

            private global::System.Data.DataColumn columnBankMFO;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERBNKDataTable() {
                this.TableName = "HBPARTNERBNK";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERBNKDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNERBNKDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn IDPARTNERColumn {
                get {
                    return this.columnIDPARTNER;
                }
            }

            public global::System.Data.DataColumn MAINColumn {
                get {
                    return this.columnMAIN;
                }
            }

            public global::System.Data.DataColumn BANKColumn {
                get {
                    return this.columnBANK;
                }
            }

            public global::System.Data.DataColumn ACCNUMColumn {
                get {
                    return this.columnACCNUM;
                }
            }

            public global::System.Data.DataColumn ACCTYPEColumn {
                get {
                    return this.columnACCTYPE;
                }
            }

            public global::System.Data.DataColumn CURRColumn {
                get {
                    return this.columnCURR;
                }
            }

            public global::System.Data.DataColumn BANKNAMEColumn {
                get {
                    return this.columnBANKNAME;
                }
            }

            public global::System.Data.DataColumn ACCTYPENAMEColumn {
                get {
                    return this.columnACCTYPENAME;
                }
            }

            public global::System.Data.DataColumn CURRNAMEColumn {
                get {
                    return this.columnCURRNAME;
                }
            }

            public global::System.Data.DataColumn BankMFOColumn {
                get {
                    return this.columnBankMFO;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNERBNKRow this[int index] {
                get {
                    return ((HBPARTNERBNKRow)(this.Rows[index]));
                }
            }

            public event HBPARTNERBNKRowChangeEventHandler HBPARTNERBNKRowChanging;

            public event HBPARTNERBNKRowChangeEventHandler HBPARTNERBNKRowChanged;

            public event HBPARTNERBNKRowChangeEventHandler HBPARTNERBNKRowDeleting;

            public event HBPARTNERBNKRowChangeEventHandler HBPARTNERBNKRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNERBNKRow(HBPARTNERBNKRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERBNKRow AddHBPARTNERBNKRow(long CODE, long IDPARTNER, string MAIN, string BANK, string ACCNUM, string ACCTYPE, string CURR, string BANKNAME, string ACCTYPENAME, string CURRNAME, string BankMFO) {
                HBPARTNERBNKRow rowHBPARTNERBNKRow = ((HBPARTNERBNKRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDPARTNER,
                        MAIN,
                        BANK,
                        ACCNUM,
                        ACCTYPE,
                        CURR,
                        BANKNAME,
                        ACCTYPENAME,
                        CURRNAME,
                        BankMFO};
                rowHBPARTNERBNKRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNERBNKRow);
                return rowHBPARTNERBNKRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNERBNKDataTable cln = ((HBPARTNERBNKDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNERBNKDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPARTNER = base.Columns["IDPARTNER"];
                this.columnMAIN = base.Columns["MAIN"];
                this.columnBANK = base.Columns["BANK"];
                this.columnACCNUM = base.Columns["ACCNUM"];
                this.columnACCTYPE = base.Columns["ACCTYPE"];
                this.columnCURR = base.Columns["CURR"];
                this.columnBANKNAME = base.Columns["BANKNAME"];
                this.columnACCTYPENAME = base.Columns["ACCTYPENAME"];
                this.columnCURRNAME = base.Columns["CURRNAME"];
                this.columnBankMFO = base.Columns["BankMFO"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPARTNER = new global::System.Data.DataColumn("IDPARTNER", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARTNER);
                this.columnMAIN = new global::System.Data.DataColumn("MAIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAIN);
                this.columnBANK = new global::System.Data.DataColumn("BANK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBANK);
                this.columnACCNUM = new global::System.Data.DataColumn("ACCNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCNUM);
                this.columnACCTYPE = new global::System.Data.DataColumn("ACCTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCTYPE);
                this.columnCURR = new global::System.Data.DataColumn("CURR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCURR);
                this.columnBANKNAME = new global::System.Data.DataColumn("BANKNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBANKNAME);
                this.columnACCTYPENAME = new global::System.Data.DataColumn("ACCTYPENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCTYPENAME);
                this.columnCURRNAME = new global::System.Data.DataColumn("CURRNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCURRNAME);
                this.columnBankMFO = new global::System.Data.DataColumn("BankMFO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBankMFO);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERBNKRow NewHBPARTNERBNKRow() {
                return ((HBPARTNERBNKRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNERBNKRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNERBNKRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNERBNKRowChanged != null)) {
                    this.HBPARTNERBNKRowChanged(this, new HBPARTNERBNKRowChangeEvent(((HBPARTNERBNKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNERBNKRowChanging != null)) {
                    this.HBPARTNERBNKRowChanging(this, new HBPARTNERBNKRowChangeEvent(((HBPARTNERBNKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNERBNKRowDeleted != null)) {
                    this.HBPARTNERBNKRowDeleted(this, new HBPARTNERBNKRowChangeEvent(((HBPARTNERBNKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNERBNKRowDeleting != null)) {
                    this.HBPARTNERBNKRowDeleting(this, new HBPARTNERBNKRowChangeEvent(((HBPARTNERBNKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNERBNKRow(HBPARTNERBNKRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNERBNKDataTable";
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
        public partial class HBPARTNERCONTACTSEMAILDataTable : global::System.Data.TypedTableBase<HBPARTNERCONTACTSEMAILRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnEMAIL;

            private global::System.Data.DataColumn columnPARTNERCONTACT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSEMAILDataTable() {
                this.TableName = "HBPARTNERCONTACTSEMAIL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERCONTACTSEMAILDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNERCONTACTSEMAILDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn EMAILColumn {
                get {
                    return this.columnEMAIL;
                }
            }

            public global::System.Data.DataColumn PARTNERCONTACTColumn {
                get {
                    return this.columnPARTNERCONTACT;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNERCONTACTSEMAILRow this[int index] {
                get {
                    return ((HBPARTNERCONTACTSEMAILRow)(this.Rows[index]));
                }
            }

            public event HBPARTNERCONTACTSEMAILRowChangeEventHandler HBPARTNERCONTACTSEMAILRowChanging;

            public event HBPARTNERCONTACTSEMAILRowChangeEventHandler HBPARTNERCONTACTSEMAILRowChanged;

            public event HBPARTNERCONTACTSEMAILRowChangeEventHandler HBPARTNERCONTACTSEMAILRowDeleting;

            public event HBPARTNERCONTACTSEMAILRowChangeEventHandler HBPARTNERCONTACTSEMAILRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNERCONTACTSEMAILRow(HBPARTNERCONTACTSEMAILRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSEMAILRow AddHBPARTNERCONTACTSEMAILRow(long CODE, string EMAIL, long PARTNERCONTACT) {
                HBPARTNERCONTACTSEMAILRow rowHBPARTNERCONTACTSEMAILRow = ((HBPARTNERCONTACTSEMAILRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        EMAIL,
                        PARTNERCONTACT};
                rowHBPARTNERCONTACTSEMAILRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNERCONTACTSEMAILRow);
                return rowHBPARTNERCONTACTSEMAILRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNERCONTACTSEMAILDataTable cln = ((HBPARTNERCONTACTSEMAILDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNERCONTACTSEMAILDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnEMAIL = base.Columns["EMAIL"];
                this.columnPARTNERCONTACT = base.Columns["PARTNERCONTACT"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCODE.AutoIncrement = true;
                this.columnCODE.AutoIncrementSeed = -1;
                this.columnCODE.AutoIncrementStep = -1;
                this.columnEMAIL = new global::System.Data.DataColumn("EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL);
                this.columnPARTNERCONTACT = new global::System.Data.DataColumn("PARTNERCONTACT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTNERCONTACT);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSEMAILRow NewHBPARTNERCONTACTSEMAILRow() {
                return ((HBPARTNERCONTACTSEMAILRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNERCONTACTSEMAILRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNERCONTACTSEMAILRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNERCONTACTSEMAILRowChanged != null)) {
                    this.HBPARTNERCONTACTSEMAILRowChanged(this, new HBPARTNERCONTACTSEMAILRowChangeEvent(((HBPARTNERCONTACTSEMAILRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNERCONTACTSEMAILRowChanging != null)) {
                    this.HBPARTNERCONTACTSEMAILRowChanging(this, new HBPARTNERCONTACTSEMAILRowChangeEvent(((HBPARTNERCONTACTSEMAILRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNERCONTACTSEMAILRowDeleted != null)) {
                    this.HBPARTNERCONTACTSEMAILRowDeleted(this, new HBPARTNERCONTACTSEMAILRowChangeEvent(((HBPARTNERCONTACTSEMAILRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNERCONTACTSEMAILRowDeleting != null)) {
                    this.HBPARTNERCONTACTSEMAILRowDeleting(this, new HBPARTNERCONTACTSEMAILRowChangeEvent(((HBPARTNERCONTACTSEMAILRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNERCONTACTSEMAILRow(HBPARTNERCONTACTSEMAILRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNERCONTACTSEMAILDataTable";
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
        public partial class HBPARTNERCONTACTSDataTable : global::System.Data.TypedTableBase<HBPARTNERCONTACTSRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPARTNER;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnDESCRIPTION;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSDataTable() {
                this.TableName = "HBPARTNERCONTACTS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERCONTACTSDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNERCONTACTSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn IDPARTNERColumn {
                get {
                    return this.columnIDPARTNER;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNERCONTACTSRow this[int index] {
                get {
                    return ((HBPARTNERCONTACTSRow)(this.Rows[index]));
                }
            }

            public event HBPARTNERCONTACTSRowChangeEventHandler HBPARTNERCONTACTSRowChanging;

            public event HBPARTNERCONTACTSRowChangeEventHandler HBPARTNERCONTACTSRowChanged;

            public event HBPARTNERCONTACTSRowChangeEventHandler HBPARTNERCONTACTSRowDeleting;

            public event HBPARTNERCONTACTSRowChangeEventHandler HBPARTNERCONTACTSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNERCONTACTSRow(HBPARTNERCONTACTSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSRow AddHBPARTNERCONTACTSRow(long CODE, long IDPARTNER, string NAME, string DESCRIPTION) {
                HBPARTNERCONTACTSRow rowHBPARTNERCONTACTSRow = ((HBPARTNERCONTACTSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDPARTNER,
                        NAME,
                        DESCRIPTION};
                rowHBPARTNERCONTACTSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNERCONTACTSRow);
                return rowHBPARTNERCONTACTSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNERCONTACTSDataTable cln = ((HBPARTNERCONTACTSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNERCONTACTSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPARTNER = base.Columns["IDPARTNER"];
                this.columnNAME = base.Columns["NAME"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPARTNER = new global::System.Data.DataColumn("IDPARTNER", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARTNER);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnDESCRIPTION = new global::System.Data.DataColumn("DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSRow NewHBPARTNERCONTACTSRow() {
                return ((HBPARTNERCONTACTSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNERCONTACTSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNERCONTACTSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNERCONTACTSRowChanged != null)) {
                    this.HBPARTNERCONTACTSRowChanged(this, new HBPARTNERCONTACTSRowChangeEvent(((HBPARTNERCONTACTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNERCONTACTSRowChanging != null)) {
                    this.HBPARTNERCONTACTSRowChanging(this, new HBPARTNERCONTACTSRowChangeEvent(((HBPARTNERCONTACTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNERCONTACTSRowDeleted != null)) {
                    this.HBPARTNERCONTACTSRowDeleted(this, new HBPARTNERCONTACTSRowChangeEvent(((HBPARTNERCONTACTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNERCONTACTSRowDeleting != null)) {
                    this.HBPARTNERCONTACTSRowDeleting(this, new HBPARTNERCONTACTSRowChangeEvent(((HBPARTNERCONTACTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNERCONTACTSRow(HBPARTNERCONTACTSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNERCONTACTSDataTable";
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
        public partial class HBPARTNERCONTACTSTELDataTable : global::System.Data.TypedTableBase<HBPARTNERCONTACTSTELRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnPARTNERCONTACT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSTELDataTable() {
                this.TableName = "HBPARTNERCONTACTSTEL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERCONTACTSTELDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNERCONTACTSTELDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn PARTNERCONTACTColumn {
                get {
                    return this.columnPARTNERCONTACT;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNERCONTACTSTELRow this[int index] {
                get {
                    return ((HBPARTNERCONTACTSTELRow)(this.Rows[index]));
                }
            }

            public event HBPARTNERCONTACTSTELRowChangeEventHandler HBPARTNERCONTACTSTELRowChanging;

            public event HBPARTNERCONTACTSTELRowChangeEventHandler HBPARTNERCONTACTSTELRowChanged;

            public event HBPARTNERCONTACTSTELRowChangeEventHandler HBPARTNERCONTACTSTELRowDeleting;

            public event HBPARTNERCONTACTSTELRowChangeEventHandler HBPARTNERCONTACTSTELRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNERCONTACTSTELRow(HBPARTNERCONTACTSTELRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSTELRow AddHBPARTNERCONTACTSTELRow(long CODE, long PARTNERCONTACT) {
                HBPARTNERCONTACTSTELRow rowHBPARTNERCONTACTSTELRow = ((HBPARTNERCONTACTSTELRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        PARTNERCONTACT};
                rowHBPARTNERCONTACTSTELRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNERCONTACTSTELRow);
                return rowHBPARTNERCONTACTSTELRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNERCONTACTSTELDataTable cln = ((HBPARTNERCONTACTSTELDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNERCONTACTSTELDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnPARTNERCONTACT = base.Columns["PARTNERCONTACT"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCODE.AutoIncrement = true;
                this.columnCODE.AutoIncrementSeed = -1;
                this.columnCODE.AutoIncrementStep = -1;
                this.columnPARTNERCONTACT = new global::System.Data.DataColumn("PARTNERCONTACT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTNERCONTACT);
                base.Columns.Add(new global::System.Data.DataColumn("TELNUM", typeof(string)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSTELRow NewHBPARTNERCONTACTSTELRow() {
                return ((HBPARTNERCONTACTSTELRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNERCONTACTSTELRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNERCONTACTSTELRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNERCONTACTSTELRowChanged != null)) {
                    this.HBPARTNERCONTACTSTELRowChanged(this, new HBPARTNERCONTACTSTELRowChangeEvent(((HBPARTNERCONTACTSTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNERCONTACTSTELRowChanging != null)) {
                    this.HBPARTNERCONTACTSTELRowChanging(this, new HBPARTNERCONTACTSTELRowChangeEvent(((HBPARTNERCONTACTSTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNERCONTACTSTELRowDeleted != null)) {
                    this.HBPARTNERCONTACTSTELRowDeleted(this, new HBPARTNERCONTACTSTELRowChangeEvent(((HBPARTNERCONTACTSTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNERCONTACTSTELRowDeleting != null)) {
                    this.HBPARTNERCONTACTSTELRowDeleting(this, new HBPARTNERCONTACTSTELRowChangeEvent(((HBPARTNERCONTACTSTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNERCONTACTSTELRow(HBPARTNERCONTACTSTELRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNERCONTACTSTELDataTable";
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
        public partial class HBPARTNERDataTable : global::System.Data.TypedTableBase<HBPARTNERRow> {

            private global::System.Data.DataColumn columnADR;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCODENDS;

            private global::System.Data.DataColumn columnDEPT;

            private global::System.Data.DataColumn columnDFDENIED;

            private global::System.Data.DataColumn columnIDPARTNERGRP;

            private global::System.Data.DataColumn columnINDTAXNUM;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnSHORTNAME;

            private global::System.Data.DataColumn columnBANK;

            private global::System.Data.DataColumn columnACCNUM;

            private global::System.Data.DataColumn columnMFO;

            private global::System.Data.DataColumn columnNREZ;

            private global::System.Data.DataColumn columnDRAGMET;

            private global::System.Data.DataColumn columnCALCCONTROL;

            private global::System.Data.DataColumn columnLASTLICDATE;

            private global::System.Data.DataColumn columnCERTSTATE;

            private global::System.Data.DataColumn columnLASTCH;

            private global::System.Data.DataColumn columnMAXCERTDATE;

            private global::System.Data.DataColumn columnLASTCERTCHECK;

            private global::System.Data.DataColumn columnLEADFIO;

            private global::System.Data.DataColumn columnRESPPERS;

            private global::System.Data.DataColumn columnQRYSTT;

            private global::System.Data.DataColumn columnNDSQRYSENT;

            private global::System.Data.DataColumn columnNDSQRYSNDDATE;

            private global::System.Data.DataColumn columnPTNQRYSNDDATE;

            private global::System.Data.DataColumn columnCHECKDATE;

            private global::System.Data.DataColumn columnCHECKSTATUS;

            private global::System.Data.DataColumn columnETALONDATE;

            private global::System.Data.DataColumn columnLICBANK;

            private global::System.Data.DataColumn columnLICBANKDATE;

            private global::System.Data.DataColumn columnALTERED;

            private global::System.Data.DataColumn columnPARTNERTXTID;

            private global::System.Data.DataColumn columnSENDDOCURL;

            private global::System.Data.DataColumn columnLEADPOS;

            private global::System.Data.DataColumn columnRESPPERSPOS;

            private global::System.Data.DataColumn columnKB;

            private global::System.Data.DataColumn columnNUM_NREZ;

            private global::System.Data.DataColumn columnLASTLICDATE_DISP;

            private global::System.Data.DataColumn columnDOCFLOWAB;

            private global::System.Data.DataColumn columnCERTSTT_DISP;

            private global::System.Data.DataColumn columnDFDENIED_DISP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERDataTable() {
                this.TableName = "HBPARTNER";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNERDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ADRColumn {
                get {
                    return this.columnADR;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CODENDSColumn {
                get {
                    return this.columnCODENDS;
                }
            }

            public global::System.Data.DataColumn DEPTColumn {
                get {
                    return this.columnDEPT;
                }
            }

            public global::System.Data.DataColumn DFDENIEDColumn {
                get {
                    return this.columnDFDENIED;
                }
            }

            public global::System.Data.DataColumn IDPARTNERGRPColumn {
                get {
                    return this.columnIDPARTNERGRP;
                }
            }

            public global::System.Data.DataColumn INDTAXNUMColumn {
                get {
                    return this.columnINDTAXNUM;
                }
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

            public global::System.Data.DataColumn SHORTNAMEColumn {
                get {
                    return this.columnSHORTNAME;
                }
            }

            public global::System.Data.DataColumn BANKColumn {
                get {
                    return this.columnBANK;
                }
            }

            public global::System.Data.DataColumn ACCNUMColumn {
                get {
                    return this.columnACCNUM;
                }
            }

            public global::System.Data.DataColumn MFOColumn {
                get {
                    return this.columnMFO;
                }
            }

            public global::System.Data.DataColumn NREZColumn {
                get {
                    return this.columnNREZ;
                }
            }

            public global::System.Data.DataColumn DRAGMETColumn {
                get {
                    return this.columnDRAGMET;
                }
            }

            public global::System.Data.DataColumn CALCCONTROLColumn {
                get {
                    return this.columnCALCCONTROL;
                }
            }

            public global::System.Data.DataColumn LASTLICDATEColumn {
                get {
                    return this.columnLASTLICDATE;
                }
            }

            public global::System.Data.DataColumn CERTSTATEColumn {
                get {
                    return this.columnCERTSTATE;
                }
            }

            public global::System.Data.DataColumn LASTCHColumn {
                get {
                    return this.columnLASTCH;
                }
            }

            public global::System.Data.DataColumn MAXCERTDATEColumn {
                get {
                    return this.columnMAXCERTDATE;
                }
            }

            public global::System.Data.DataColumn LASTCERTCHECKColumn {
                get {
                    return this.columnLASTCERTCHECK;
                }
            }

            public global::System.Data.DataColumn LEADFIOColumn {
                get {
                    return this.columnLEADFIO;
                }
            }

            public global::System.Data.DataColumn RESPPERSColumn {
                get {
                    return this.columnRESPPERS;
                }
            }

            public global::System.Data.DataColumn QRYSTTColumn {
                get {
                    return this.columnQRYSTT;
                }
            }

            public global::System.Data.DataColumn NDSQRYSENTColumn {
                get {
                    return this.columnNDSQRYSENT;
                }
            }

            public global::System.Data.DataColumn NDSQRYSNDDATEColumn {
                get {
                    return this.columnNDSQRYSNDDATE;
                }
            }

            public global::System.Data.DataColumn PTNQRYSNDDATEColumn {
                get {
                    return this.columnPTNQRYSNDDATE;
                }
            }

            public global::System.Data.DataColumn CHECKDATEColumn {
                get {
                    return this.columnCHECKDATE;
                }
            }

            public global::System.Data.DataColumn CHECKSTATUSColumn {
                get {
                    return this.columnCHECKSTATUS;
                }
            }

            public global::System.Data.DataColumn ETALONDATEColumn {
                get {
                    return this.columnETALONDATE;
                }
            }

            public global::System.Data.DataColumn LICBANKColumn {
                get {
                    return this.columnLICBANK;
                }
            }

            public global::System.Data.DataColumn LICBANKDATEColumn {
                get {
                    return this.columnLICBANKDATE;
                }
            }

            public global::System.Data.DataColumn ALTEREDColumn {
                get {
                    return this.columnALTERED;
                }
            }

            public global::System.Data.DataColumn PARTNERTXTIDColumn {
                get {
                    return this.columnPARTNERTXTID;
                }
            }

            public global::System.Data.DataColumn SENDDOCURLColumn {
                get {
                    return this.columnSENDDOCURL;
                }
            }

            public global::System.Data.DataColumn LEADPOSColumn {
                get {
                    return this.columnLEADPOS;
                }
            }

            public global::System.Data.DataColumn RESPPERSPOSColumn {
                get {
                    return this.columnRESPPERSPOS;
                }
            }

            public global::System.Data.DataColumn KBColumn {
                get {
                    return this.columnKB;
                }
            }

            public global::System.Data.DataColumn NUM_NREZColumn {
                get {
                    return this.columnNUM_NREZ;
                }
            }

            public global::System.Data.DataColumn LASTLICDATE_DISPColumn {
                get {
                    return this.columnLASTLICDATE_DISP;
                }
            }

            public global::System.Data.DataColumn DOCFLOWABColumn {
                get {
                    return this.columnDOCFLOWAB;
                }
            }

            public global::System.Data.DataColumn CERTSTT_DISPColumn {
                get {
                    return this.columnCERTSTT_DISP;
                }
            }

            public global::System.Data.DataColumn DFDENIED_DISPColumn {
                get {
                    return this.columnDFDENIED_DISP;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNERRow this[int index] {
                get {
                    return ((HBPARTNERRow)(this.Rows[index]));
                }
            }

            public event HBPARTNERRowChangeEventHandler HBPARTNERRowChanging;

            public event HBPARTNERRowChangeEventHandler HBPARTNERRowChanged;

            public event HBPARTNERRowChangeEventHandler HBPARTNERRowDeleting;

            public event HBPARTNERRowChangeEventHandler HBPARTNERRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNERRow(HBPARTNERRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERRow AddHBPARTNERRow(string ADR, long CODE, string CODENDS, string DEPT, int DFDENIED, long IDPARTNERGRP, string INDTAXNUM, string NAME, string NUM, string SHORTNAME, string BANK, string ACCNUM, string MFO, string NREZ, string DRAGMET, string CALCCONTROL, global::System.DateTime LASTLICDATE, string CERTSTATE, string LASTCH, global::System.DateTime MAXCERTDATE, string LASTCERTCHECK, string LEADFIO, string RESPPERS, string QRYSTT, string NDSQRYSENT, global::System.DateTime NDSQRYSNDDATE, global::System.DateTime PTNQRYSNDDATE, global::System.DateTime CHECKDATE, string CHECKSTATUS, global::System.DateTime ETALONDATE, string LICBANK, global::System.DateTime LICBANKDATE, string ALTERED, string PARTNERTXTID, string SENDDOCURL, string LEADPOS, string RESPPERSPOS, string KB, string NUM_NREZ, global::System.DateTime LASTLICDATE_DISP, string DOCFLOWAB, string CERTSTT_DISP, string DFDENIED_DISP) {
                HBPARTNERRow rowHBPARTNERRow = ((HBPARTNERRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ADR,
                        CODE,
                        CODENDS,
                        DEPT,
                        DFDENIED,
                        IDPARTNERGRP,
                        INDTAXNUM,
                        NAME,
                        NUM,
                        SHORTNAME,
                        BANK,
                        ACCNUM,
                        MFO,
                        NREZ,
                        DRAGMET,
                        CALCCONTROL,
                        LASTLICDATE,
                        CERTSTATE,
                        LASTCH,
                        MAXCERTDATE,
                        LASTCERTCHECK,
                        LEADFIO,
                        RESPPERS,
                        QRYSTT,
                        NDSQRYSENT,
                        NDSQRYSNDDATE,
                        PTNQRYSNDDATE,
                        CHECKDATE,
                        CHECKSTATUS,
                        ETALONDATE,
                        LICBANK,
                        LICBANKDATE,
                        ALTERED,
                        PARTNERTXTID,
                        SENDDOCURL,
                        LEADPOS,
                        RESPPERSPOS,
                        KB,
                        NUM_NREZ,
                        LASTLICDATE_DISP,
                        DOCFLOWAB,
                        CERTSTT_DISP,
                        DFDENIED_DISP};
                rowHBPARTNERRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNERRow);
                return rowHBPARTNERRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNERDataTable cln = ((HBPARTNERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNERDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnADR = base.Columns["ADR"];
                this.columnCODE = base.Columns["CODE"];
                this.columnCODENDS = base.Columns["CODENDS"];
                this.columnDEPT = base.Columns["DEPT"];
                this.columnDFDENIED = base.Columns["DFDENIED"];
                this.columnIDPARTNERGRP = base.Columns["IDPARTNERGRP"];
                this.columnINDTAXNUM = base.Columns["INDTAXNUM"];
                this.columnNAME = base.Columns["NAME"];
                this.columnNUM = base.Columns["NUM"];
                this.columnSHORTNAME = base.Columns["SHORTNAME"];
                this.columnBANK = base.Columns["BANK"];
                this.columnACCNUM = base.Columns["ACCNUM"];
                this.columnMFO = base.Columns["MFO"];
                this.columnNREZ = base.Columns["NREZ"];
                this.columnDRAGMET = base.Columns["DRAGMET"];
                this.columnCALCCONTROL = base.Columns["CALCCONTROL"];
                this.columnLASTLICDATE = base.Columns["LASTLICDATE"];
                this.columnCERTSTATE = base.Columns["CERTSTATE"];
                this.columnLASTCH = base.Columns["LASTCH"];
                this.columnMAXCERTDATE = base.Columns["MAXCERTDATE"];
                this.columnLASTCERTCHECK = base.Columns["LASTCERTCHECK"];
                this.columnLEADFIO = base.Columns["LEADFIO"];
                this.columnRESPPERS = base.Columns["RESPPERS"];
                this.columnQRYSTT = base.Columns["QRYSTT"];
                this.columnNDSQRYSENT = base.Columns["NDSQRYSENT"];
                this.columnNDSQRYSNDDATE = base.Columns["NDSQRYSNDDATE"];
                this.columnPTNQRYSNDDATE = base.Columns["PTNQRYSNDDATE"];
                this.columnCHECKDATE = base.Columns["CHECKDATE"];
                this.columnCHECKSTATUS = base.Columns["CHECKSTATUS"];
                this.columnETALONDATE = base.Columns["ETALONDATE"];
                this.columnLICBANK = base.Columns["LICBANK"];
                this.columnLICBANKDATE = base.Columns["LICBANKDATE"];
                this.columnALTERED = base.Columns["ALTERED"];
                this.columnPARTNERTXTID = base.Columns["PARTNERTXTID"];
                this.columnSENDDOCURL = base.Columns["SENDDOCURL"];
                this.columnLEADPOS = base.Columns["LEADPOS"];
                this.columnRESPPERSPOS = base.Columns["RESPPERSPOS"];
                this.columnKB = base.Columns["KB"];
                this.columnNUM_NREZ = base.Columns["NUM_NREZ"];
                this.columnLASTLICDATE_DISP = base.Columns["LASTLICDATE_DISP"];
                this.columnDOCFLOWAB = base.Columns["DOCFLOWAB"];
                this.columnCERTSTT_DISP = base.Columns["CERTSTT_DISP"];
                this.columnDFDENIED_DISP = base.Columns["DFDENIED_DISP"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnADR = new global::System.Data.DataColumn("ADR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADR);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCODENDS = new global::System.Data.DataColumn("CODENDS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODENDS);
                this.columnDEPT = new global::System.Data.DataColumn("DEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPT);
                this.columnDFDENIED = new global::System.Data.DataColumn("DFDENIED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDFDENIED);
                this.columnIDPARTNERGRP = new global::System.Data.DataColumn("IDPARTNERGRP", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARTNERGRP);
                this.columnINDTAXNUM = new global::System.Data.DataColumn("INDTAXNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINDTAXNUM);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnSHORTNAME = new global::System.Data.DataColumn("SHORTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHORTNAME);
                this.columnBANK = new global::System.Data.DataColumn("BANK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBANK);
                this.columnACCNUM = new global::System.Data.DataColumn("ACCNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCNUM);
                this.columnMFO = new global::System.Data.DataColumn("MFO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMFO);
                this.columnNREZ = new global::System.Data.DataColumn("NREZ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNREZ);
                this.columnDRAGMET = new global::System.Data.DataColumn("DRAGMET", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDRAGMET);
                this.columnCALCCONTROL = new global::System.Data.DataColumn("CALCCONTROL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCALCCONTROL);
                this.columnLASTLICDATE = new global::System.Data.DataColumn("LASTLICDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTLICDATE);
                this.columnCERTSTATE = new global::System.Data.DataColumn("CERTSTATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCERTSTATE);
                this.columnLASTCH = new global::System.Data.DataColumn("LASTCH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTCH);
                this.columnMAXCERTDATE = new global::System.Data.DataColumn("MAXCERTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAXCERTDATE);
                this.columnLASTCERTCHECK = new global::System.Data.DataColumn("LASTCERTCHECK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTCERTCHECK);
                this.columnLEADFIO = new global::System.Data.DataColumn("LEADFIO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEADFIO);
                this.columnRESPPERS = new global::System.Data.DataColumn("RESPPERS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESPPERS);
                this.columnQRYSTT = new global::System.Data.DataColumn("QRYSTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQRYSTT);
                this.columnNDSQRYSENT = new global::System.Data.DataColumn("NDSQRYSENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNDSQRYSENT);
                this.columnNDSQRYSNDDATE = new global::System.Data.DataColumn("NDSQRYSNDDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNDSQRYSNDDATE);
                this.columnPTNQRYSNDDATE = new global::System.Data.DataColumn("PTNQRYSNDDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTNQRYSNDDATE);
                this.columnCHECKDATE = new global::System.Data.DataColumn("CHECKDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECKDATE);
                this.columnCHECKSTATUS = new global::System.Data.DataColumn("CHECKSTATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECKSTATUS);
                this.columnETALONDATE = new global::System.Data.DataColumn("ETALONDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnETALONDATE);
                this.columnLICBANK = new global::System.Data.DataColumn("LICBANK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLICBANK);
                this.columnLICBANKDATE = new global::System.Data.DataColumn("LICBANKDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLICBANKDATE);
                this.columnALTERED = new global::System.Data.DataColumn("ALTERED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnALTERED);
                this.columnPARTNERTXTID = new global::System.Data.DataColumn("PARTNERTXTID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTNERTXTID);
                this.columnSENDDOCURL = new global::System.Data.DataColumn("SENDDOCURL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDDOCURL);
                this.columnLEADPOS = new global::System.Data.DataColumn("LEADPOS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEADPOS);
                this.columnRESPPERSPOS = new global::System.Data.DataColumn("RESPPERSPOS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESPPERSPOS);
                this.columnKB = new global::System.Data.DataColumn("KB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKB);
                this.columnNUM_NREZ = new global::System.Data.DataColumn("NUM_NREZ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM_NREZ);
                this.columnLASTLICDATE_DISP = new global::System.Data.DataColumn("LASTLICDATE_DISP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTLICDATE_DISP);
                this.columnDOCFLOWAB = new global::System.Data.DataColumn("DOCFLOWAB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCFLOWAB);
                this.columnCERTSTT_DISP = new global::System.Data.DataColumn("CERTSTT_DISP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCERTSTT_DISP);
                this.columnDFDENIED_DISP = new global::System.Data.DataColumn("DFDENIED_DISP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDFDENIED_DISP);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERRow NewHBPARTNERRow() {
                return ((HBPARTNERRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNERRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNERRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNERRowChanged != null)) {
                    this.HBPARTNERRowChanged(this, new HBPARTNERRowChangeEvent(((HBPARTNERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNERRowChanging != null)) {
                    this.HBPARTNERRowChanging(this, new HBPARTNERRowChangeEvent(((HBPARTNERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNERRowDeleted != null)) {
                    this.HBPARTNERRowDeleted(this, new HBPARTNERRowChangeEvent(((HBPARTNERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNERRowDeleting != null)) {
                    this.HBPARTNERRowDeleting(this, new HBPARTNERRowChangeEvent(((HBPARTNERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNERRow(HBPARTNERRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNERDataTable";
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
        public partial class HBPARTNERGRPDataTable : global::System.Data.TypedTableBase<HBPARTNERGRPRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnNUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERGRPDataTable() {
                this.TableName = "HBPARTNERGRP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERGRPDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNERGRPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNERGRPRow this[int index] {
                get {
                    return ((HBPARTNERGRPRow)(this.Rows[index]));
                }
            }

            public event HBPARTNERGRPRowChangeEventHandler HBPARTNERGRPRowChanging;

            public event HBPARTNERGRPRowChangeEventHandler HBPARTNERGRPRowChanged;

            public event HBPARTNERGRPRowChangeEventHandler HBPARTNERGRPRowDeleting;

            public event HBPARTNERGRPRowChangeEventHandler HBPARTNERGRPRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNERGRPRow(HBPARTNERGRPRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERGRPRow AddHBPARTNERGRPRow(long CODE, long IDORG, string NAME, double NUM) {
                HBPARTNERGRPRow rowHBPARTNERGRPRow = ((HBPARTNERGRPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDORG,
                        NAME,
                        NUM};
                rowHBPARTNERGRPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNERGRPRow);
                return rowHBPARTNERGRPRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNERGRPDataTable cln = ((HBPARTNERGRPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNERGRPDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnNAME = base.Columns["NAME"];
                this.columnNUM = base.Columns["NUM"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnCODE.AutoIncrement = true;
                this.columnCODE.AutoIncrementSeed = -1;
                this.columnCODE.AutoIncrementStep = -1;
                this.PrimaryKey = new global::System.Data.DataColumn[] { this.columnCODE };
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERGRPRow NewHBPARTNERGRPRow() {
                return ((HBPARTNERGRPRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNERGRPRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNERGRPRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNERGRPRowChanged != null)) {
                    this.HBPARTNERGRPRowChanged(this, new HBPARTNERGRPRowChangeEvent(((HBPARTNERGRPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNERGRPRowChanging != null)) {
                    this.HBPARTNERGRPRowChanging(this, new HBPARTNERGRPRowChangeEvent(((HBPARTNERGRPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNERGRPRowDeleted != null)) {
                    this.HBPARTNERGRPRowDeleted(this, new HBPARTNERGRPRowChangeEvent(((HBPARTNERGRPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNERGRPRowDeleting != null)) {
                    this.HBPARTNERGRPRowDeleting(this, new HBPARTNERGRPRowChangeEvent(((HBPARTNERGRPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNERGRPRow(HBPARTNERGRPRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNERGRPDataTable";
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
        public partial class HBPARTNERHISTORYDataTable : global::System.Data.TypedTableBase<HBPARTNERHISTORYRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnIDPARTNER;

            private global::System.Data.DataColumn columnHISTORYTEXT;

            private global::System.Data.DataColumn columnCOMMENTS;

            private global::System.Data.DataColumn columnHISTORYDATE;

            private global::System.Data.DataColumn columnEVENTKIND;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERHISTORYDataTable() {
                this.TableName = "HBPARTNERHISTORY";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERHISTORYDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNERHISTORYDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn IDPARTNERColumn {
                get {
                    return this.columnIDPARTNER;
                }
            }

            public global::System.Data.DataColumn HISTORYTEXTColumn {
                get {
                    return this.columnHISTORYTEXT;
                }
            }

            public global::System.Data.DataColumn COMMENTSColumn {
                get {
                    return this.columnCOMMENTS;
                }
            }

            public global::System.Data.DataColumn HISTORYDATEColumn {
                get {
                    return this.columnHISTORYDATE;
                }
            }

            public global::System.Data.DataColumn EVENTKINDColumn {
                get {
                    return this.columnEVENTKIND;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNERHISTORYRow this[int index] {
                get {
                    return ((HBPARTNERHISTORYRow)(this.Rows[index]));
                }
            }

            public event HBPARTNERHISTORYRowChangeEventHandler HBPARTNERHISTORYRowChanging;

            public event HBPARTNERHISTORYRowChangeEventHandler HBPARTNERHISTORYRowChanged;

            public event HBPARTNERHISTORYRowChangeEventHandler HBPARTNERHISTORYRowDeleting;

            public event HBPARTNERHISTORYRowChangeEventHandler HBPARTNERHISTORYRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNERHISTORYRow(HBPARTNERHISTORYRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERHISTORYRow AddHBPARTNERHISTORYRow(long CODE, string NUM, long IDPARTNER, string HISTORYTEXT, string COMMENTS, global::System.DateTime HISTORYDATE, string EVENTKIND) {
                HBPARTNERHISTORYRow rowHBPARTNERHISTORYRow = ((HBPARTNERHISTORYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        NUM,
                        IDPARTNER,
                        HISTORYTEXT,
                        COMMENTS,
                        HISTORYDATE,
                        EVENTKIND};
                rowHBPARTNERHISTORYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNERHISTORYRow);
                return rowHBPARTNERHISTORYRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNERHISTORYDataTable cln = ((HBPARTNERHISTORYDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNERHISTORYDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnNUM = base.Columns["NUM"];
                this.columnIDPARTNER = base.Columns["IDPARTNER"];
                this.columnHISTORYTEXT = base.Columns["HISTORYTEXT"];
                this.columnCOMMENTS = base.Columns["COMMENTS"];
                this.columnHISTORYDATE = base.Columns["HISTORYDATE"];
                this.columnEVENTKIND = base.Columns["EVENTKIND"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnIDPARTNER = new global::System.Data.DataColumn("IDPARTNER", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARTNER);
                this.columnHISTORYTEXT = new global::System.Data.DataColumn("HISTORYTEXT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHISTORYTEXT);
                this.columnCOMMENTS = new global::System.Data.DataColumn("COMMENTS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOMMENTS);
                this.columnHISTORYDATE = new global::System.Data.DataColumn("HISTORYDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHISTORYDATE);
                this.columnEVENTKIND = new global::System.Data.DataColumn("EVENTKIND", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEVENTKIND);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERHISTORYRow NewHBPARTNERHISTORYRow() {
                return ((HBPARTNERHISTORYRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNERHISTORYRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNERHISTORYRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNERHISTORYRowChanged != null)) {
                    this.HBPARTNERHISTORYRowChanged(this, new HBPARTNERHISTORYRowChangeEvent(((HBPARTNERHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNERHISTORYRowChanging != null)) {
                    this.HBPARTNERHISTORYRowChanging(this, new HBPARTNERHISTORYRowChangeEvent(((HBPARTNERHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNERHISTORYRowDeleted != null)) {
                    this.HBPARTNERHISTORYRowDeleted(this, new HBPARTNERHISTORYRowChangeEvent(((HBPARTNERHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNERHISTORYRowDeleting != null)) {
                    this.HBPARTNERHISTORYRowDeleting(this, new HBPARTNERHISTORYRowChangeEvent(((HBPARTNERHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNERHISTORYRow(HBPARTNERHISTORYRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNERHISTORYDataTable";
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
        public partial class HBPARTNERONEDataTable : global::System.Data.TypedTableBase<HBPARTNERONERow> {

            private global::System.Data.DataColumn columnADR;

            private global::System.Data.DataColumn columnALTERED;

            private global::System.Data.DataColumn columnCERTSTATE;

            private global::System.Data.DataColumn columnCHECKSTATUS;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCODENDS;

            private global::System.Data.DataColumn columnDEPT;

            private global::System.Data.DataColumn columnDFDENIED;

            private global::System.Data.DataColumn columnETALONDATE;

            private global::System.Data.DataColumn columnIDPARTNERGRP;

            private global::System.Data.DataColumn columnINDTAXNUM;

            private global::System.Data.DataColumn columnSHORTNAME;

            private global::System.Data.DataColumn columnLASTCH;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnQRYSTT;

            private global::System.Data.DataColumn columnNUM_NREZ;

            private global::System.Data.DataColumn columnLEADFIO;

            private global::System.Data.DataColumn columnRESPPERS;

            private global::System.Data.DataColumn columnKB;

            private global::System.Data.DataColumn columnPARTNERTXTID;

            private global::System.Data.DataColumn columnLEADPOS;

            private global::System.Data.DataColumn columnRESPPERSPOS;

            private global::System.Data.DataColumn columnCALCCONTROL;

            private global::System.Data.DataColumn columnNREZ;

            private global::System.Data.DataColumn columnDRAGMET;

            private global::System.Data.DataColumn columnSENDDOCURL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERONEDataTable() {
                this.TableName = "HBPARTNERONE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERONEDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNERONEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ADRColumn {
                get {
                    return this.columnADR;
                }
            }

            public global::System.Data.DataColumn ALTEREDColumn {
                get {
                    return this.columnALTERED;
                }
            }

            public global::System.Data.DataColumn CERTSTATEColumn {
                get {
                    return this.columnCERTSTATE;
                }
            }

            public global::System.Data.DataColumn CHECKSTATUSColumn {
                get {
                    return this.columnCHECKSTATUS;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CODENDSColumn {
                get {
                    return this.columnCODENDS;
                }
            }

            public global::System.Data.DataColumn DEPTColumn {
                get {
                    return this.columnDEPT;
                }
            }

            public global::System.Data.DataColumn DFDENIEDColumn {
                get {
                    return this.columnDFDENIED;
                }
            }

            public global::System.Data.DataColumn ETALONDATEColumn {
                get {
                    return this.columnETALONDATE;
                }
            }

            public global::System.Data.DataColumn IDPARTNERGRPColumn {
                get {
                    return this.columnIDPARTNERGRP;
                }
            }

            public global::System.Data.DataColumn INDTAXNUMColumn {
                get {
                    return this.columnINDTAXNUM;
                }
            }

            public global::System.Data.DataColumn SHORTNAMEColumn {
                get {
                    return this.columnSHORTNAME;
                }
            }

            public global::System.Data.DataColumn LASTCHColumn {
                get {
                    return this.columnLASTCH;
                }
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

            public global::System.Data.DataColumn QRYSTTColumn {
                get {
                    return this.columnQRYSTT;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNERONERow this[int index] {
                get {
                    return ((HBPARTNERONERow)(this.Rows[index]));
                }
            }

            public event HBPARTNERONERowChangeEventHandler HBPARTNERONERowChanging;

            public event HBPARTNERONERowChangeEventHandler HBPARTNERONERowChanged;

            public event HBPARTNERONERowChangeEventHandler HBPARTNERONERowDeleting;

            public event HBPARTNERONERowChangeEventHandler HBPARTNERONERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNERONERow(HBPARTNERONERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERONERow AddHBPARTNERONERow(string ADR, int ALTERED, int CERTSTATE, short CHECKSTATUS, long CODE, string CODENDS, string DEPT, int DFDENIED, global::System.DateTime ETALONDATE, long IDPARTNERGRP, string INDTAXNUM, string SHORTNAME, global::System.DateTime LASTCH, string NAME, string NUM, short QRYSTT) {
                HBPARTNERONERow rowHBPARTNERONERow = ((HBPARTNERONERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ADR,
                        ALTERED,
                        CERTSTATE,
                        CHECKSTATUS,
                        CODE,
                        CODENDS,
                        DEPT,
                        DFDENIED,
                        ETALONDATE,
                        IDPARTNERGRP,
                        INDTAXNUM,
                        SHORTNAME,
                        LASTCH,
                        NAME,
                        NUM,
                        QRYSTT};
                rowHBPARTNERONERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNERONERow);
                return rowHBPARTNERONERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNERONEDataTable cln = ((HBPARTNERONEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNERONEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnADR = base.Columns["ADR"];
                this.columnALTERED = base.Columns["ALTERED"];
                this.columnCERTSTATE = base.Columns["CERTSTATE"];
                this.columnCHECKSTATUS = base.Columns["CHECKSTATUS"];
                this.columnCODE = base.Columns["CODE"];
                this.columnCODENDS = base.Columns["CODENDS"];
                this.columnDEPT = base.Columns["DEPT"];
                this.columnDFDENIED = base.Columns["DFDENIED"];
                this.columnETALONDATE = base.Columns["ETALONDATE"];
                this.columnIDPARTNERGRP = base.Columns["IDPARTNERGRP"];
                this.columnINDTAXNUM = base.Columns["INDTAXNUM"];
                this.columnSHORTNAME = base.Columns["SHORTNAME"];
                this.columnLASTCH = base.Columns["LASTCH"];
                this.columnNAME = base.Columns["NAME"];
                this.columnNUM = base.Columns["NUM"];
                this.columnQRYSTT = base.Columns["QRYSTT"];
                this.columnNUM_NREZ = base.Columns["NUM_NREZ"];
                this.columnLEADFIO = base.Columns["LEADFIO"];
                this.columnRESPPERS = base.Columns["RESPPERS"];
                this.columnKB = base.Columns["KB"];
                this.columnPARTNERTXTID = base.Columns["PARTNERTXTID"];
                this.columnLEADPOS = base.Columns["LEADPOS"];
                this.columnRESPPERSPOS = base.Columns["RESPPERSPOS"];
                this.columnCALCCONTROL = base.Columns["CALCCONTROL"];
                this.columnNREZ = base.Columns["NREZ"];
                this.columnDRAGMET = base.Columns["DRAGMET"];
                this.columnSENDDOCURL = base.Columns["SENDDOCURL"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnADR = new global::System.Data.DataColumn("ADR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADR);
                this.columnALTERED = new global::System.Data.DataColumn("ALTERED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnALTERED);
                this.columnCERTSTATE = new global::System.Data.DataColumn("CERTSTATE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCERTSTATE);
                this.columnCHECKSTATUS = new global::System.Data.DataColumn("CHECKSTATUS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECKSTATUS);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCODENDS = new global::System.Data.DataColumn("CODENDS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODENDS);
                this.columnDEPT = new global::System.Data.DataColumn("DEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPT);
                this.columnDFDENIED = new global::System.Data.DataColumn("DFDENIED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDFDENIED);
                this.columnETALONDATE = new global::System.Data.DataColumn("ETALONDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnETALONDATE);
                this.columnIDPARTNERGRP = new global::System.Data.DataColumn("IDPARTNERGRP", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARTNERGRP);
                this.columnINDTAXNUM = new global::System.Data.DataColumn("INDTAXNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINDTAXNUM);
                this.columnSHORTNAME = new global::System.Data.DataColumn("SHORTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHORTNAME);
                this.columnLASTCH = new global::System.Data.DataColumn("LASTCH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTCH);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnQRYSTT = new global::System.Data.DataColumn("QRYSTT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQRYSTT);
                this.columnNUM_NREZ = new global::System.Data.DataColumn("NUM_NREZ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM_NREZ);
                this.columnLEADFIO = new global::System.Data.DataColumn("LEADFIO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEADFIO);
                this.columnRESPPERS = new global::System.Data.DataColumn("RESPPERS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESPPERS);
                this.columnKB = new global::System.Data.DataColumn("KB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKB);
                this.columnPARTNERTXTID = new global::System.Data.DataColumn("PARTNERTXTID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTNERTXTID);
                this.columnLEADPOS = new global::System.Data.DataColumn("LEADPOS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLEADPOS);
                this.columnRESPPERSPOS = new global::System.Data.DataColumn("RESPPERSPOS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESPPERSPOS);
                this.columnCALCCONTROL = new global::System.Data.DataColumn("CALCCONTROL", typeof(bool), null, global::System.Data.MappingType.Element);
                this.columnCALCCONTROL.DefaultValue = false;
                base.Columns.Add(this.columnCALCCONTROL);
                this.columnNREZ = new global::System.Data.DataColumn("NREZ", typeof(bool), null, global::System.Data.MappingType.Element);
                this.columnNREZ.DefaultValue = false;
                base.Columns.Add(this.columnNREZ);
                this.columnDRAGMET = new global::System.Data.DataColumn("DRAGMET", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDRAGMET);
                this.columnSENDDOCURL = new global::System.Data.DataColumn("SENDDOCURL", typeof(bool), null, global::System.Data.MappingType.Element);
                this.columnSENDDOCURL.DefaultValue = false;
                base.Columns.Add(this.columnSENDDOCURL);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERONERow NewHBPARTNERONERow() {
                return ((HBPARTNERONERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNERONERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNERONERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNERONERowChanged != null)) {
                    this.HBPARTNERONERowChanged(this, new HBPARTNERONERowChangeEvent(((HBPARTNERONERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNERONERowChanging != null)) {
                    this.HBPARTNERONERowChanging(this, new HBPARTNERONERowChangeEvent(((HBPARTNERONERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNERONERowDeleted != null)) {
                    this.HBPARTNERONERowDeleted(this, new HBPARTNERONERowChangeEvent(((HBPARTNERONERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNERONERowDeleting != null)) {
                    this.HBPARTNERONERowDeleting(this, new HBPARTNERONERowChangeEvent(((HBPARTNERONERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNERONERow(HBPARTNERONERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNERONEDataTable";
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
        public partial class HBPARTNEREXTDataTable : global::System.Data.TypedTableBase<HBPARTNEREXTRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPARTNER;

            private global::System.Data.DataColumn columnDOG_DATE;

            private global::System.Data.DataColumn columnDOG_NUM;

            private global::System.Data.DataColumn columnCHECKED;

            private global::System.Data.DataColumn columnDOG_NAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNEREXTDataTable() {
                this.TableName = "HBPARTNEREXT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNEREXTDataTable(global::System.Data.DataTable table) {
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
            protected HBPARTNEREXTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn IDPARTNERColumn {
                get {
                    return this.columnIDPARTNER;
                }
            }

            public global::System.Data.DataColumn DOG_DATEColumn {
                get {
                    return this.columnDOG_DATE;
                }
            }

            public global::System.Data.DataColumn DOG_NUMColumn {
                get {
                    return this.columnDOG_NUM;
                }
            }

            public global::System.Data.DataColumn CHECKEDColumn {
                get {
                    return this.columnCHECKED;
                }
            }

            public global::System.Data.DataColumn DOG_NAMEColumn {
                get {
                    return this.columnDOG_NAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBPARTNEREXTRow this[int index] {
                get {
                    return ((HBPARTNEREXTRow)(this.Rows[index]));
                }
            }

            public event HBPARTNEREXTRowChangeEventHandler HBPARTNEREXTRowChanging;

            public event HBPARTNEREXTRowChangeEventHandler HBPARTNEREXTRowChanged;

            public event HBPARTNEREXTRowChangeEventHandler HBPARTNEREXTRowDeleting;

            public event HBPARTNEREXTRowChangeEventHandler HBPARTNEREXTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBPARTNEREXTRow(HBPARTNEREXTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNEREXTRow AddHBPARTNEREXTRow(long CODE, long IDPARTNER, global::System.DateTime DOG_DATE, string DOG_NUM, string CHECKED, string DOG_NAME) {
                HBPARTNEREXTRow rowHBPARTNEREXTRow = ((HBPARTNEREXTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDPARTNER,
                        DOG_DATE,
                        DOG_NUM,
                        CHECKED,
                        DOG_NAME};
                rowHBPARTNEREXTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBPARTNEREXTRow);
                return rowHBPARTNEREXTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBPARTNEREXTDataTable cln = ((HBPARTNEREXTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBPARTNEREXTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPARTNER = base.Columns["IDPARTNER"];
                this.columnDOG_DATE = base.Columns["DOG_DATE"];
                this.columnDOG_NUM = base.Columns["DOG_NUM"];
                this.columnCHECKED = base.Columns["CHECKED"];
                this.columnDOG_NAME = base.Columns["DOG_NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPARTNER = new global::System.Data.DataColumn("IDPARTNER", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARTNER);
                this.columnDOG_DATE = new global::System.Data.DataColumn("DOG_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOG_DATE);
                this.columnDOG_NUM = new global::System.Data.DataColumn("DOG_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOG_NUM);
                this.columnCHECKED = new global::System.Data.DataColumn("CHECKED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECKED);
                this.columnDOG_NAME = new global::System.Data.DataColumn("DOG_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOG_NAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNEREXTRow NewHBPARTNEREXTRow() {
                return ((HBPARTNEREXTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBPARTNEREXTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBPARTNEREXTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBPARTNEREXTRowChanged != null)) {
                    this.HBPARTNEREXTRowChanged(this, new HBPARTNEREXTRowChangeEvent(((HBPARTNEREXTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBPARTNEREXTRowChanging != null)) {
                    this.HBPARTNEREXTRowChanging(this, new HBPARTNEREXTRowChangeEvent(((HBPARTNEREXTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBPARTNEREXTRowDeleted != null)) {
                    this.HBPARTNEREXTRowDeleted(this, new HBPARTNEREXTRowChangeEvent(((HBPARTNEREXTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBPARTNEREXTRowDeleting != null)) {
                    this.HBPARTNEREXTRowDeleting(this, new HBPARTNEREXTRowChangeEvent(((HBPARTNEREXTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBPARTNEREXTRow(HBPARTNEREXTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "HBPARTNEREXTDataTable";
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
        public partial class PARTNDFHISTDataTable : global::System.Data.TypedTableBase<PARTNDFHISTRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PARTNDFHISTDataTable() {
                this.TableName = "PARTNDFHIST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PARTNDFHISTDataTable(global::System.Data.DataTable table) {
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
            protected PARTNDFHISTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PARTNDFHISTRow this[int index] {
                get {
                    return ((PARTNDFHISTRow)(this.Rows[index]));
                }
            }

            public event PARTNDFHISTRowChangeEventHandler PARTNDFHISTRowChanging;

            public event PARTNDFHISTRowChangeEventHandler PARTNDFHISTRowChanged;

            public event PARTNDFHISTRowChangeEventHandler PARTNDFHISTRowDeleting;

            public event PARTNDFHISTRowChangeEventHandler PARTNDFHISTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddPARTNDFHISTRow(PARTNDFHISTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PARTNDFHISTRow AddPARTNDFHISTRow() {
                PARTNDFHISTRow rowPARTNDFHISTRow = ((PARTNDFHISTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowPARTNDFHISTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPARTNDFHISTRow);
                return rowPARTNDFHISTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                PARTNDFHISTDataTable cln = ((PARTNDFHISTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PARTNDFHISTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // the columns UCPartnerDFRep's grid shows
                base.Columns.Add(new global::System.Data.DataColumn("DTSTART", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("DTEND", typeof(global::System.DateTime)));
                base.Columns.Add(new global::System.Data.DataColumn("DOGNUM", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("IDPARTNER", typeof(long)));
                base.Columns.Add(new global::System.Data.DataColumn("EDRPOU", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("SHORTNAME", typeof(string)));
                base.Columns.Add(new global::System.Data.DataColumn("DEPTCODE", typeof(string)));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PARTNDFHISTRow NewPARTNDFHISTRow() {
                return ((PARTNDFHISTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PARTNDFHISTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(PARTNDFHISTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PARTNDFHISTRowChanged != null)) {
                    this.PARTNDFHISTRowChanged(this, new PARTNDFHISTRowChangeEvent(((PARTNDFHISTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PARTNDFHISTRowChanging != null)) {
                    this.PARTNDFHISTRowChanging(this, new PARTNDFHISTRowChangeEvent(((PARTNDFHISTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PARTNDFHISTRowDeleted != null)) {
                    this.PARTNDFHISTRowDeleted(this, new PARTNDFHISTRowChangeEvent(((PARTNDFHISTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PARTNDFHISTRowDeleting != null)) {
                    this.PARTNDFHISTRowDeleting(this, new PARTNDFHISTRowChangeEvent(((PARTNDFHISTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePARTNDFHISTRow(PARTNDFHISTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartnerDS ds = new PartnerDS();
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
                attribute2.FixedValue = "PARTNDFHISTDataTable";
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
        public partial class HBPARTNER_CHECKPOINTRow : global::System.Data.DataRow {

            private HBPARTNER_CHECKPOINTDataTable tableHBPARTNER_CHECKPOINT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNER_CHECKPOINTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNER_CHECKPOINT = ((HBPARTNER_CHECKPOINTDataTable)(this.Table));
            }

            public string ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER_CHECKPOINT.ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADDRESS\' в таблице \'HBPARTNER_CHECKPOINT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER_CHECKPOINT.ADDRESSColumn] = value;
                }
            }

            public global::System.DateTime CHECKDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNER_CHECKPOINT.CHECKDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECKDATE\' в таблице \'HBPARTNER_CHECKPOINT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER_CHECKPOINT.CHECKDATEColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableHBPARTNER_CHECKPOINT.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBPARTNER_CHECKPOINT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER_CHECKPOINT.CODEColumn] = value;
                }
            }

            public global::System.DateTime DATEFROM {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNER_CHECKPOINT.DATEFROMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEFROM\' в таблице \'HBPARTNER_CHECKPOINT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER_CHECKPOINT.DATEFROMColumn] = value;
                }
            }

            public string DEPT {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER_CHECKPOINT.DEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPT\' в таблице \'HBPARTNER_CHECKPOINT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER_CHECKPOINT.DEPTColumn] = value;
                }
            }

            public string EDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER_CHECKPOINT.EDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EDRPOU\' в таблице \'HBPARTNER_CHECKPOINT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER_CHECKPOINT.EDRPOUColumn] = value;
                }
            }

            public long IDPARTNER {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNER_CHECKPOINT.IDPARTNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARTNER\' в таблице \'HBPARTNER_CHECKPOINT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER_CHECKPOINT.IDPARTNERColumn] = value;
                }
            }

            public string INDTAXNUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER_CHECKPOINT.INDTAXNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INDTAXNUM\' в таблице \'HBPARTNER_CHECKPOINT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER_CHECKPOINT.INDTAXNUMColumn] = value;
                }
            }

            public string LONGNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER_CHECKPOINT.LONGNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LONGNAME\' в таблице \'HBPARTNER_CHECKPOINT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER_CHECKPOINT.LONGNAMEColumn] = value;
                }
            }

            public string PHONENUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER_CHECKPOINT.PHONENUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PHONENUM\' в таблице \'HBPARTNER_CHECKPOINT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER_CHECKPOINT.PHONENUMColumn] = value;
                }
            }

            public string SHORTNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER_CHECKPOINT.SHORTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SHORTNAME\' в таблице \'HBPARTNER_CHECKPOINT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER_CHECKPOINT.SHORTNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADDRESSNull() {
                return this.IsNull(this.tableHBPARTNER_CHECKPOINT.ADDRESSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADDRESSNull() {
                this[this.tableHBPARTNER_CHECKPOINT.ADDRESSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKDATENull() {
                return this.IsNull(this.tableHBPARTNER_CHECKPOINT.CHECKDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKDATENull() {
                this[this.tableHBPARTNER_CHECKPOINT.CHECKDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBPARTNER_CHECKPOINT.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBPARTNER_CHECKPOINT.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEFROMNull() {
                return this.IsNull(this.tableHBPARTNER_CHECKPOINT.DATEFROMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEFROMNull() {
                this[this.tableHBPARTNER_CHECKPOINT.DATEFROMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPTNull() {
                return this.IsNull(this.tableHBPARTNER_CHECKPOINT.DEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPTNull() {
                this[this.tableHBPARTNER_CHECKPOINT.DEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEDRPOUNull() {
                return this.IsNull(this.tableHBPARTNER_CHECKPOINT.EDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEDRPOUNull() {
                this[this.tableHBPARTNER_CHECKPOINT.EDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARTNERNull() {
                return this.IsNull(this.tableHBPARTNER_CHECKPOINT.IDPARTNERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARTNERNull() {
                this[this.tableHBPARTNER_CHECKPOINT.IDPARTNERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINDTAXNUMNull() {
                return this.IsNull(this.tableHBPARTNER_CHECKPOINT.INDTAXNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINDTAXNUMNull() {
                this[this.tableHBPARTNER_CHECKPOINT.INDTAXNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLONGNAMENull() {
                return this.IsNull(this.tableHBPARTNER_CHECKPOINT.LONGNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLONGNAMENull() {
                this[this.tableHBPARTNER_CHECKPOINT.LONGNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPHONENUMNull() {
                return this.IsNull(this.tableHBPARTNER_CHECKPOINT.PHONENUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPHONENUMNull() {
                this[this.tableHBPARTNER_CHECKPOINT.PHONENUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSHORTNAMENull() {
                return this.IsNull(this.tableHBPARTNER_CHECKPOINT.SHORTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSHORTNAMENull() {
                this[this.tableHBPARTNER_CHECKPOINT.SHORTNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBPARTNERADRRow : global::System.Data.DataRow {

            private HBPARTNERADRDataTable tableHBPARTNERADR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERADRRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNERADR = ((HBPARTNERADRDataTable)(this.Table));
            }

            public string ADDADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.ADDADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADDADDRESS\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.ADDADDRESSColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERADR.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.CODEColumn] = value;
                }
            }

            public string EMAIL {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.EMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EMAIL\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.EMAILColumn] = value;
                }
            }

            public long IDPARTNER {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERADR.IDPARTNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARTNER\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.IDPARTNERColumn] = value;
                }
            }

            public int JUR {
                get {
                    try {
                        return ((int)(this[this.tableHBPARTNERADR.JURColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'JUR\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.JURColumn] = value;
                }
            }

            public string COUNTRY {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.COUNTRYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COUNTRY\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.COUNTRYColumn] = value;
                }
            }

            public string REGION {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.REGIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGION\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.REGIONColumn] = value;
                }
            }

            public string ZIP {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.ZIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ZIP\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.ZIPColumn] = value;
                }
            }

            public string WWW {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.WWWColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WWW\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.WWWColumn] = value;
                }
            }

            public string COMMENTS {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.COMMENTSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COMMENTS\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.COMMENTSColumn] = value;
                }
            }

            public string COUNTRYNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.COUNTRYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COUNTRYNAME\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.COUNTRYNAMEColumn] = value;
                }
            }

            public string REGIONNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.REGIONNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGIONNAME\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.REGIONNAMEColumn] = value;
                }
            }

            public string AREA {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.AREAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AREA\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.AREAColumn] = value;
                }
            }

            public string AREANAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.AREANAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AREANAME\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.AREANAMEColumn] = value;
                }
            }

            public string LOCALITY {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.LOCALITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LOCALITY\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.LOCALITYColumn] = value;
                }
            }

            public string LOCALITYNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.LOCALITYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LOCALITYNAME\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.LOCALITYNAMEColumn] = value;
                }
            }

            public string STREET {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.STREETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREET\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.STREETColumn] = value;
                }
            }

            public string STREETNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.STREETNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREETNAME\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.STREETNAMEColumn] = value;
                }
            }

            public string STREETCAT {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.STREETCATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREETCAT\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.STREETCATColumn] = value;
                }
            }

            public string STREETCATNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.STREETCATNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREETCATNAME\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.STREETCATNAMEColumn] = value;
                }
            }

            public string BUILDNUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.BUILDNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BUILDNUM\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.BUILDNUMColumn] = value;
                }
            }

            public string BUILDLETTER {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.BUILDLETTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BUILDLETTER\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.BUILDLETTERColumn] = value;
                }
            }

            public string CORPSNUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.CORPSNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CORPSNUM\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.CORPSNUMColumn] = value;
                }
            }

            public string APARTNUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.APARTNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APARTNUM\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.APARTNUMColumn] = value;
                }
            }

            public string CITYTYPE {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.CITYTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CITYTYPE\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.CITYTYPEColumn] = value;
                }
            }

            public string CITYTYPENAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.CITYTYPENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CITYTYPENAME\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.CITYTYPENAMEColumn] = value;
                }
            }

            public string APARTTYPE {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.APARTTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APARTTYPE\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.APARTTYPEColumn] = value;
                }
            }

            public string APARTTYPENAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.APARTTYPENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APARTTYPENAME\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.APARTTYPENAMEColumn] = value;
                }
            }

            public string DISTRICT {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.DISTRICTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DISTRICT\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.DISTRICTColumn] = value;
                }
            }

            public string DISTRICTNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADR.DISTRICTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DISTRICTNAME\' в таблице \'HBPARTNERADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADR.DISTRICTNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADDADDRESSNull() {
                return this.IsNull(this.tableHBPARTNERADR.ADDADDRESSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADDADDRESSNull() {
                this[this.tableHBPARTNERADR.ADDADDRESSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBPARTNERADR.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBPARTNERADR.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEMAILNull() {
                return this.IsNull(this.tableHBPARTNERADR.EMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEMAILNull() {
                this[this.tableHBPARTNERADR.EMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARTNERNull() {
                return this.IsNull(this.tableHBPARTNERADR.IDPARTNERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARTNERNull() {
                this[this.tableHBPARTNERADR.IDPARTNERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsJURNull() {
                return this.IsNull(this.tableHBPARTNERADR.JURColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetJURNull() {
                this[this.tableHBPARTNERADR.JURColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOUNTRYNull() {
                return this.IsNull(this.tableHBPARTNERADR.COUNTRYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOUNTRYNull() {
                this[this.tableHBPARTNERADR.COUNTRYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGIONNull() {
                return this.IsNull(this.tableHBPARTNERADR.REGIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGIONNull() {
                this[this.tableHBPARTNERADR.REGIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsZIPNull() {
                return this.IsNull(this.tableHBPARTNERADR.ZIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetZIPNull() {
                this[this.tableHBPARTNERADR.ZIPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWWWNull() {
                return this.IsNull(this.tableHBPARTNERADR.WWWColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWWWNull() {
                this[this.tableHBPARTNERADR.WWWColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOMMENTSNull() {
                return this.IsNull(this.tableHBPARTNERADR.COMMENTSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOMMENTSNull() {
                this[this.tableHBPARTNERADR.COMMENTSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOUNTRYNAMENull() {
                return this.IsNull(this.tableHBPARTNERADR.COUNTRYNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOUNTRYNAMENull() {
                this[this.tableHBPARTNERADR.COUNTRYNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGIONNAMENull() {
                return this.IsNull(this.tableHBPARTNERADR.REGIONNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGIONNAMENull() {
                this[this.tableHBPARTNERADR.REGIONNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAREANull() {
                return this.IsNull(this.tableHBPARTNERADR.AREAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAREANull() {
                this[this.tableHBPARTNERADR.AREAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAREANAMENull() {
                return this.IsNull(this.tableHBPARTNERADR.AREANAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAREANAMENull() {
                this[this.tableHBPARTNERADR.AREANAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLOCALITYNull() {
                return this.IsNull(this.tableHBPARTNERADR.LOCALITYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLOCALITYNull() {
                this[this.tableHBPARTNERADR.LOCALITYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLOCALITYNAMENull() {
                return this.IsNull(this.tableHBPARTNERADR.LOCALITYNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLOCALITYNAMENull() {
                this[this.tableHBPARTNERADR.LOCALITYNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTREETNull() {
                return this.IsNull(this.tableHBPARTNERADR.STREETColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTREETNull() {
                this[this.tableHBPARTNERADR.STREETColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTREETNAMENull() {
                return this.IsNull(this.tableHBPARTNERADR.STREETNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTREETNAMENull() {
                this[this.tableHBPARTNERADR.STREETNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTREETCATNull() {
                return this.IsNull(this.tableHBPARTNERADR.STREETCATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTREETCATNull() {
                this[this.tableHBPARTNERADR.STREETCATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTREETCATNAMENull() {
                return this.IsNull(this.tableHBPARTNERADR.STREETCATNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTREETCATNAMENull() {
                this[this.tableHBPARTNERADR.STREETCATNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBUILDNUMNull() {
                return this.IsNull(this.tableHBPARTNERADR.BUILDNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBUILDNUMNull() {
                this[this.tableHBPARTNERADR.BUILDNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBUILDLETTERNull() {
                return this.IsNull(this.tableHBPARTNERADR.BUILDLETTERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBUILDLETTERNull() {
                this[this.tableHBPARTNERADR.BUILDLETTERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCORPSNUMNull() {
                return this.IsNull(this.tableHBPARTNERADR.CORPSNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCORPSNUMNull() {
                this[this.tableHBPARTNERADR.CORPSNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPARTNUMNull() {
                return this.IsNull(this.tableHBPARTNERADR.APARTNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPARTNUMNull() {
                this[this.tableHBPARTNERADR.APARTNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCITYTYPENull() {
                return this.IsNull(this.tableHBPARTNERADR.CITYTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCITYTYPENull() {
                this[this.tableHBPARTNERADR.CITYTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCITYTYPENAMENull() {
                return this.IsNull(this.tableHBPARTNERADR.CITYTYPENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCITYTYPENAMENull() {
                this[this.tableHBPARTNERADR.CITYTYPENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPARTTYPENull() {
                return this.IsNull(this.tableHBPARTNERADR.APARTTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPARTTYPENull() {
                this[this.tableHBPARTNERADR.APARTTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPARTTYPENAMENull() {
                return this.IsNull(this.tableHBPARTNERADR.APARTTYPENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPARTTYPENAMENull() {
                this[this.tableHBPARTNERADR.APARTTYPENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDISTRICTNull() {
                return this.IsNull(this.tableHBPARTNERADR.DISTRICTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDISTRICTNull() {
                this[this.tableHBPARTNERADR.DISTRICTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDISTRICTNAMENull() {
                return this.IsNull(this.tableHBPARTNERADR.DISTRICTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDISTRICTNAMENull() {
                this[this.tableHBPARTNERADR.DISTRICTNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBPARTNERADRTELRow : global::System.Data.DataRow {

            private HBPARTNERADRTELDataTable tableHBPARTNERADRTEL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERADRTELRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNERADRTEL = ((HBPARTNERADRTELDataTable)(this.Table));
            }

            public long PARTNERADR {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERADRTEL.PARTNERADRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTNERADR\' в таблице \'HBPARTNERADRTEL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADRTEL.PARTNERADRColumn] = value;
                }
            }

            public string TELNUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERADRTEL.TELNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TELNUM\' в таблице \'HBPARTNERADRTEL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADRTEL.TELNUMColumn] = value;
                }
            }

            public long CITYCODE {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERADRTEL.CITYCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CITYCODE\' в таблице \'HBPARTNERADRTEL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERADRTEL.CITYCODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTNERADRNull() {
                return this.IsNull(this.tableHBPARTNERADRTEL.PARTNERADRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTNERADRNull() {
                this[this.tableHBPARTNERADRTEL.PARTNERADRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTELNUMNull() {
                return this.IsNull(this.tableHBPARTNERADRTEL.TELNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTELNUMNull() {
                this[this.tableHBPARTNERADRTEL.TELNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCITYCODENull() {
                return this.IsNull(this.tableHBPARTNERADRTEL.CITYCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCITYCODENull() {
                this[this.tableHBPARTNERADRTEL.CITYCODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBPARTNERBNKRow : global::System.Data.DataRow {

            private HBPARTNERBNKDataTable tableHBPARTNERBNK;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERBNKRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNERBNK = ((HBPARTNERBNKDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERBNK.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBPARTNERBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERBNK.CODEColumn] = value;
                }
            }

            public long IDPARTNER {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERBNK.IDPARTNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARTNER\' в таблице \'HBPARTNERBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERBNK.IDPARTNERColumn] = value;
                }
            }

            public string MAIN {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERBNK.MAINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAIN\' в таблице \'HBPARTNERBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERBNK.MAINColumn] = value;
                }
            }

            public string BANK {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERBNK.BANKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANK\' в таблице \'HBPARTNERBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERBNK.BANKColumn] = value;
                }
            }

            public string ACCNUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERBNK.ACCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCNUM\' в таблице \'HBPARTNERBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERBNK.ACCNUMColumn] = value;
                }
            }

            public string ACCTYPE {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERBNK.ACCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCTYPE\' в таблице \'HBPARTNERBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERBNK.ACCTYPEColumn] = value;
                }
            }

            public string CURR {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERBNK.CURRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CURR\' в таблице \'HBPARTNERBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERBNK.CURRColumn] = value;
                }
            }

            public string BANKNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERBNK.BANKNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANKNAME\' в таблице \'HBPARTNERBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERBNK.BANKNAMEColumn] = value;
                }
            }

            public string ACCTYPENAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERBNK.ACCTYPENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCTYPENAME\' в таблице \'HBPARTNERBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERBNK.ACCTYPENAMEColumn] = value;
                }
            }

            public string CURRNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERBNK.CURRNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CURRNAME\' в таблице \'HBPARTNERBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERBNK.CURRNAMEColumn] = value;
                }
            }

            public string BankMFO {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERBNK.BankMFOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BankMFO\' в таблице \'HBPARTNERBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERBNK.BankMFOColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBPARTNERBNK.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBPARTNERBNK.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARTNERNull() {
                return this.IsNull(this.tableHBPARTNERBNK.IDPARTNERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARTNERNull() {
                this[this.tableHBPARTNERBNK.IDPARTNERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAINNull() {
                return this.IsNull(this.tableHBPARTNERBNK.MAINColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAINNull() {
                this[this.tableHBPARTNERBNK.MAINColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBANKNull() {
                return this.IsNull(this.tableHBPARTNERBNK.BANKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBANKNull() {
                this[this.tableHBPARTNERBNK.BANKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCNUMNull() {
                return this.IsNull(this.tableHBPARTNERBNK.ACCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCNUMNull() {
                this[this.tableHBPARTNERBNK.ACCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCTYPENull() {
                return this.IsNull(this.tableHBPARTNERBNK.ACCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCTYPENull() {
                this[this.tableHBPARTNERBNK.ACCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCURRNull() {
                return this.IsNull(this.tableHBPARTNERBNK.CURRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCURRNull() {
                this[this.tableHBPARTNERBNK.CURRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBANKNAMENull() {
                return this.IsNull(this.tableHBPARTNERBNK.BANKNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBANKNAMENull() {
                this[this.tableHBPARTNERBNK.BANKNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCTYPENAMENull() {
                return this.IsNull(this.tableHBPARTNERBNK.ACCTYPENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCTYPENAMENull() {
                this[this.tableHBPARTNERBNK.ACCTYPENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCURRNAMENull() {
                return this.IsNull(this.tableHBPARTNERBNK.CURRNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCURRNAMENull() {
                this[this.tableHBPARTNERBNK.CURRNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBankMFONull() {
                return this.IsNull(this.tableHBPARTNERBNK.BankMFOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBankMFONull() {
                this[this.tableHBPARTNERBNK.BankMFOColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBPARTNERCONTACTSEMAILRow : global::System.Data.DataRow {

            private HBPARTNERCONTACTSEMAILDataTable tableHBPARTNERCONTACTSEMAIL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERCONTACTSEMAILRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNERCONTACTSEMAIL = ((HBPARTNERCONTACTSEMAILDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERCONTACTSEMAIL.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBPARTNERCONTACTSEMAIL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERCONTACTSEMAIL.CODEColumn] = value;
                }
            }

            public string EMAIL {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERCONTACTSEMAIL.EMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EMAIL\' в таблице \'HBPARTNERCONTACTSEMAIL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERCONTACTSEMAIL.EMAILColumn] = value;
                }
            }

            public long PARTNERCONTACT {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERCONTACTSEMAIL.PARTNERCONTACTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTNERCONTACT\' в таблице \'HBPARTNERCONTACTSEMAIL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERCONTACTSEMAIL.PARTNERCONTACTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBPARTNERCONTACTSEMAIL.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBPARTNERCONTACTSEMAIL.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEMAILNull() {
                return this.IsNull(this.tableHBPARTNERCONTACTSEMAIL.EMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEMAILNull() {
                this[this.tableHBPARTNERCONTACTSEMAIL.EMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTNERCONTACTNull() {
                return this.IsNull(this.tableHBPARTNERCONTACTSEMAIL.PARTNERCONTACTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTNERCONTACTNull() {
                this[this.tableHBPARTNERCONTACTSEMAIL.PARTNERCONTACTColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBPARTNERCONTACTSRow : global::System.Data.DataRow {

            private HBPARTNERCONTACTSDataTable tableHBPARTNERCONTACTS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERCONTACTSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNERCONTACTS = ((HBPARTNERCONTACTSDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERCONTACTS.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBPARTNERCONTACTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERCONTACTS.CODEColumn] = value;
                }
            }

            public long IDPARTNER {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERCONTACTS.IDPARTNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARTNER\' в таблице \'HBPARTNERCONTACTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERCONTACTS.IDPARTNERColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERCONTACTS.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'HBPARTNERCONTACTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERCONTACTS.NAMEColumn] = value;
                }
            }

            public string DESCRIPTION {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERCONTACTS.DESCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DESCRIPTION\' в таблице \'HBPARTNERCONTACTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERCONTACTS.DESCRIPTIONColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBPARTNERCONTACTS.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBPARTNERCONTACTS.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARTNERNull() {
                return this.IsNull(this.tableHBPARTNERCONTACTS.IDPARTNERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARTNERNull() {
                this[this.tableHBPARTNERCONTACTS.IDPARTNERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableHBPARTNERCONTACTS.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableHBPARTNERCONTACTS.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDESCRIPTIONNull() {
                return this.IsNull(this.tableHBPARTNERCONTACTS.DESCRIPTIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDESCRIPTIONNull() {
                this[this.tableHBPARTNERCONTACTS.DESCRIPTIONColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBPARTNERCONTACTSTELRow : global::System.Data.DataRow {

            private HBPARTNERCONTACTSTELDataTable tableHBPARTNERCONTACTSTEL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERCONTACTSTELRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNERCONTACTSTEL = ((HBPARTNERCONTACTSTELDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERCONTACTSTEL.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBPARTNERCONTACTSTEL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERCONTACTSTEL.CODEColumn] = value;
                }
            }

            public long PARTNERCONTACT {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERCONTACTSTEL.PARTNERCONTACTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTNERCONTACT\' в таблице \'HBPARTNERCONTACTSTEL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERCONTACTSTEL.PARTNERCONTACTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBPARTNERCONTACTSTEL.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBPARTNERCONTACTSTEL.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTNERCONTACTNull() {
                return this.IsNull(this.tableHBPARTNERCONTACTSTEL.PARTNERCONTACTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTNERCONTACTNull() {
                this[this.tableHBPARTNERCONTACTSTEL.PARTNERCONTACTColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBPARTNERRow : global::System.Data.DataRow {

            private HBPARTNERDataTable tableHBPARTNER;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNER = ((HBPARTNERDataTable)(this.Table));
            }

            public string ADR {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.ADRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADR\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.ADRColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNER.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.CODEColumn] = value;
                }
            }

            public string CODENDS {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.CODENDSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODENDS\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.CODENDSColumn] = value;
                }
            }

            public string DEPT {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.DEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPT\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.DEPTColumn] = value;
                }
            }

            public int DFDENIED {
                get {
                    try {
                        return ((int)(this[this.tableHBPARTNER.DFDENIEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DFDENIED\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.DFDENIEDColumn] = value;
                }
            }

            public long IDPARTNERGRP {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNER.IDPARTNERGRPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARTNERGRP\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.IDPARTNERGRPColumn] = value;
                }
            }

            public string INDTAXNUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.INDTAXNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INDTAXNUM\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.INDTAXNUMColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.NAMEColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.NUMColumn] = value;
                }
            }

            public string SHORTNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.SHORTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SHORTNAME\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.SHORTNAMEColumn] = value;
                }
            }

            public string BANK {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.BANKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANK\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.BANKColumn] = value;
                }
            }

            public string ACCNUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.ACCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCNUM\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.ACCNUMColumn] = value;
                }
            }

            public string MFO {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.MFOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MFO\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.MFOColumn] = value;
                }
            }

            public string NREZ {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.NREZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NREZ\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.NREZColumn] = value;
                }
            }

            public string DRAGMET {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.DRAGMETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DRAGMET\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.DRAGMETColumn] = value;
                }
            }

            public string CALCCONTROL {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.CALCCONTROLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CALCCONTROL\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.CALCCONTROLColumn] = value;
                }
            }

            public global::System.DateTime LASTLICDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNER.LASTLICDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LASTLICDATE\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.LASTLICDATEColumn] = value;
                }
            }

            public string CERTSTATE {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.CERTSTATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CERTSTATE\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.CERTSTATEColumn] = value;
                }
            }

            public string LASTCH {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.LASTCHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LASTCH\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.LASTCHColumn] = value;
                }
            }

            public global::System.DateTime MAXCERTDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNER.MAXCERTDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAXCERTDATE\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.MAXCERTDATEColumn] = value;
                }
            }

            public string LASTCERTCHECK {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.LASTCERTCHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LASTCERTCHECK\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.LASTCERTCHECKColumn] = value;
                }
            }

            public string LEADFIO {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.LEADFIOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEADFIO\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.LEADFIOColumn] = value;
                }
            }

            public string RESPPERS {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.RESPPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RESPPERS\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.RESPPERSColumn] = value;
                }
            }

            public string QRYSTT {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.QRYSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'QRYSTT\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.QRYSTTColumn] = value;
                }
            }

            public string NDSQRYSENT {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.NDSQRYSENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NDSQRYSENT\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.NDSQRYSENTColumn] = value;
                }
            }

            public global::System.DateTime NDSQRYSNDDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNER.NDSQRYSNDDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NDSQRYSNDDATE\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.NDSQRYSNDDATEColumn] = value;
                }
            }

            public global::System.DateTime PTNQRYSNDDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNER.PTNQRYSNDDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PTNQRYSNDDATE\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.PTNQRYSNDDATEColumn] = value;
                }
            }

            public global::System.DateTime CHECKDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNER.CHECKDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECKDATE\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.CHECKDATEColumn] = value;
                }
            }

            public string CHECKSTATUS {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.CHECKSTATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECKSTATUS\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.CHECKSTATUSColumn] = value;
                }
            }

            public global::System.DateTime ETALONDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNER.ETALONDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ETALONDATE\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.ETALONDATEColumn] = value;
                }
            }

            public string LICBANK {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.LICBANKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LICBANK\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.LICBANKColumn] = value;
                }
            }

            public global::System.DateTime LICBANKDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNER.LICBANKDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LICBANKDATE\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.LICBANKDATEColumn] = value;
                }
            }

            public string ALTERED {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.ALTEREDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ALTERED\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.ALTEREDColumn] = value;
                }
            }

            public string PARTNERTXTID {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.PARTNERTXTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTNERTXTID\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.PARTNERTXTIDColumn] = value;
                }
            }

            public string SENDDOCURL {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.SENDDOCURLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDDOCURL\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.SENDDOCURLColumn] = value;
                }
            }

            public string LEADPOS {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.LEADPOSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEADPOS\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.LEADPOSColumn] = value;
                }
            }

            public string RESPPERSPOS {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.RESPPERSPOSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RESPPERSPOS\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.RESPPERSPOSColumn] = value;
                }
            }

            public string KB {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.KBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KB\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.KBColumn] = value;
                }
            }

            public string NUM_NREZ {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.NUM_NREZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM_NREZ\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.NUM_NREZColumn] = value;
                }
            }

            public global::System.DateTime LASTLICDATE_DISP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNER.LASTLICDATE_DISPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LASTLICDATE_DISP\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.LASTLICDATE_DISPColumn] = value;
                }
            }

            public string DOCFLOWAB {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.DOCFLOWABColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCFLOWAB\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.DOCFLOWABColumn] = value;
                }
            }

            public string CERTSTT_DISP {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.CERTSTT_DISPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CERTSTT_DISP\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.CERTSTT_DISPColumn] = value;
                }
            }

            public string DFDENIED_DISP {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNER.DFDENIED_DISPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DFDENIED_DISP\' в таблице \'HBPARTNER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNER.DFDENIED_DISPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADRNull() {
                return this.IsNull(this.tableHBPARTNER.ADRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADRNull() {
                this[this.tableHBPARTNER.ADRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBPARTNER.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBPARTNER.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENDSNull() {
                return this.IsNull(this.tableHBPARTNER.CODENDSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENDSNull() {
                this[this.tableHBPARTNER.CODENDSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPTNull() {
                return this.IsNull(this.tableHBPARTNER.DEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPTNull() {
                this[this.tableHBPARTNER.DEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDFDENIEDNull() {
                return this.IsNull(this.tableHBPARTNER.DFDENIEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDFDENIEDNull() {
                this[this.tableHBPARTNER.DFDENIEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARTNERGRPNull() {
                return this.IsNull(this.tableHBPARTNER.IDPARTNERGRPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARTNERGRPNull() {
                this[this.tableHBPARTNER.IDPARTNERGRPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINDTAXNUMNull() {
                return this.IsNull(this.tableHBPARTNER.INDTAXNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINDTAXNUMNull() {
                this[this.tableHBPARTNER.INDTAXNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableHBPARTNER.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableHBPARTNER.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableHBPARTNER.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableHBPARTNER.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSHORTNAMENull() {
                return this.IsNull(this.tableHBPARTNER.SHORTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSHORTNAMENull() {
                this[this.tableHBPARTNER.SHORTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBANKNull() {
                return this.IsNull(this.tableHBPARTNER.BANKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBANKNull() {
                this[this.tableHBPARTNER.BANKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCNUMNull() {
                return this.IsNull(this.tableHBPARTNER.ACCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCNUMNull() {
                this[this.tableHBPARTNER.ACCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMFONull() {
                return this.IsNull(this.tableHBPARTNER.MFOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMFONull() {
                this[this.tableHBPARTNER.MFOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNREZNull() {
                return this.IsNull(this.tableHBPARTNER.NREZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNREZNull() {
                this[this.tableHBPARTNER.NREZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDRAGMETNull() {
                return this.IsNull(this.tableHBPARTNER.DRAGMETColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDRAGMETNull() {
                this[this.tableHBPARTNER.DRAGMETColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCALCCONTROLNull() {
                return this.IsNull(this.tableHBPARTNER.CALCCONTROLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCALCCONTROLNull() {
                this[this.tableHBPARTNER.CALCCONTROLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLASTLICDATENull() {
                return this.IsNull(this.tableHBPARTNER.LASTLICDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLASTLICDATENull() {
                this[this.tableHBPARTNER.LASTLICDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCERTSTATENull() {
                return this.IsNull(this.tableHBPARTNER.CERTSTATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCERTSTATENull() {
                this[this.tableHBPARTNER.CERTSTATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLASTCHNull() {
                return this.IsNull(this.tableHBPARTNER.LASTCHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLASTCHNull() {
                this[this.tableHBPARTNER.LASTCHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAXCERTDATENull() {
                return this.IsNull(this.tableHBPARTNER.MAXCERTDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAXCERTDATENull() {
                this[this.tableHBPARTNER.MAXCERTDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLASTCERTCHECKNull() {
                return this.IsNull(this.tableHBPARTNER.LASTCERTCHECKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLASTCERTCHECKNull() {
                this[this.tableHBPARTNER.LASTCERTCHECKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEADFIONull() {
                return this.IsNull(this.tableHBPARTNER.LEADFIOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEADFIONull() {
                this[this.tableHBPARTNER.LEADFIOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRESPPERSNull() {
                return this.IsNull(this.tableHBPARTNER.RESPPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRESPPERSNull() {
                this[this.tableHBPARTNER.RESPPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsQRYSTTNull() {
                return this.IsNull(this.tableHBPARTNER.QRYSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetQRYSTTNull() {
                this[this.tableHBPARTNER.QRYSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNDSQRYSENTNull() {
                return this.IsNull(this.tableHBPARTNER.NDSQRYSENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNDSQRYSENTNull() {
                this[this.tableHBPARTNER.NDSQRYSENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNDSQRYSNDDATENull() {
                return this.IsNull(this.tableHBPARTNER.NDSQRYSNDDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNDSQRYSNDDATENull() {
                this[this.tableHBPARTNER.NDSQRYSNDDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPTNQRYSNDDATENull() {
                return this.IsNull(this.tableHBPARTNER.PTNQRYSNDDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPTNQRYSNDDATENull() {
                this[this.tableHBPARTNER.PTNQRYSNDDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKDATENull() {
                return this.IsNull(this.tableHBPARTNER.CHECKDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKDATENull() {
                this[this.tableHBPARTNER.CHECKDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKSTATUSNull() {
                return this.IsNull(this.tableHBPARTNER.CHECKSTATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKSTATUSNull() {
                this[this.tableHBPARTNER.CHECKSTATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsETALONDATENull() {
                return this.IsNull(this.tableHBPARTNER.ETALONDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetETALONDATENull() {
                this[this.tableHBPARTNER.ETALONDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLICBANKNull() {
                return this.IsNull(this.tableHBPARTNER.LICBANKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLICBANKNull() {
                this[this.tableHBPARTNER.LICBANKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLICBANKDATENull() {
                return this.IsNull(this.tableHBPARTNER.LICBANKDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLICBANKDATENull() {
                this[this.tableHBPARTNER.LICBANKDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsALTEREDNull() {
                return this.IsNull(this.tableHBPARTNER.ALTEREDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetALTEREDNull() {
                this[this.tableHBPARTNER.ALTEREDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTNERTXTIDNull() {
                return this.IsNull(this.tableHBPARTNER.PARTNERTXTIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTNERTXTIDNull() {
                this[this.tableHBPARTNER.PARTNERTXTIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDDOCURLNull() {
                return this.IsNull(this.tableHBPARTNER.SENDDOCURLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDDOCURLNull() {
                this[this.tableHBPARTNER.SENDDOCURLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEADPOSNull() {
                return this.IsNull(this.tableHBPARTNER.LEADPOSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEADPOSNull() {
                this[this.tableHBPARTNER.LEADPOSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRESPPERSPOSNull() {
                return this.IsNull(this.tableHBPARTNER.RESPPERSPOSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRESPPERSPOSNull() {
                this[this.tableHBPARTNER.RESPPERSPOSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKBNull() {
                return this.IsNull(this.tableHBPARTNER.KBColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKBNull() {
                this[this.tableHBPARTNER.KBColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUM_NREZNull() {
                return this.IsNull(this.tableHBPARTNER.NUM_NREZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUM_NREZNull() {
                this[this.tableHBPARTNER.NUM_NREZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLASTLICDATE_DISPNull() {
                return this.IsNull(this.tableHBPARTNER.LASTLICDATE_DISPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLASTLICDATE_DISPNull() {
                this[this.tableHBPARTNER.LASTLICDATE_DISPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCFLOWABNull() {
                return this.IsNull(this.tableHBPARTNER.DOCFLOWABColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCFLOWABNull() {
                this[this.tableHBPARTNER.DOCFLOWABColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCERTSTT_DISPNull() {
                return this.IsNull(this.tableHBPARTNER.CERTSTT_DISPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCERTSTT_DISPNull() {
                this[this.tableHBPARTNER.CERTSTT_DISPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDFDENIED_DISPNull() {
                return this.IsNull(this.tableHBPARTNER.DFDENIED_DISPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDFDENIED_DISPNull() {
                this[this.tableHBPARTNER.DFDENIED_DISPColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBPARTNERGRPRow : global::System.Data.DataRow {

            private HBPARTNERGRPDataTable tableHBPARTNERGRP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERGRPRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNERGRP = ((HBPARTNERGRPDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERGRP.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBPARTNERGRP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERGRP.CODEColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERGRP.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'HBPARTNERGRP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERGRP.IDORGColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERGRP.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'HBPARTNERGRP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERGRP.NAMEColumn] = value;
                }
            }

            public double NUM {
                get {
                    try {
                        return ((double)(this[this.tableHBPARTNERGRP.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'HBPARTNERGRP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERGRP.NUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBPARTNERGRP.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBPARTNERGRP.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableHBPARTNERGRP.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableHBPARTNERGRP.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableHBPARTNERGRP.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableHBPARTNERGRP.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableHBPARTNERGRP.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableHBPARTNERGRP.NUMColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBPARTNERHISTORYRow : global::System.Data.DataRow {

            private HBPARTNERHISTORYDataTable tableHBPARTNERHISTORY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERHISTORYRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNERHISTORY = ((HBPARTNERHISTORYDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERHISTORY.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBPARTNERHISTORY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERHISTORY.CODEColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERHISTORY.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'HBPARTNERHISTORY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERHISTORY.NUMColumn] = value;
                }
            }

            public long IDPARTNER {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERHISTORY.IDPARTNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARTNER\' в таблице \'HBPARTNERHISTORY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERHISTORY.IDPARTNERColumn] = value;
                }
            }

            public string HISTORYTEXT {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERHISTORY.HISTORYTEXTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HISTORYTEXT\' в таблице \'HBPARTNERHISTORY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERHISTORY.HISTORYTEXTColumn] = value;
                }
            }

            public string COMMENTS {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERHISTORY.COMMENTSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COMMENTS\' в таблице \'HBPARTNERHISTORY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERHISTORY.COMMENTSColumn] = value;
                }
            }

            public global::System.DateTime HISTORYDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNERHISTORY.HISTORYDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HISTORYDATE\' в таблице \'HBPARTNERHISTORY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERHISTORY.HISTORYDATEColumn] = value;
                }
            }

            public string EVENTKIND {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERHISTORY.EVENTKINDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EVENTKIND\' в таблице \'HBPARTNERHISTORY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERHISTORY.EVENTKINDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBPARTNERHISTORY.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBPARTNERHISTORY.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableHBPARTNERHISTORY.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableHBPARTNERHISTORY.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARTNERNull() {
                return this.IsNull(this.tableHBPARTNERHISTORY.IDPARTNERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARTNERNull() {
                this[this.tableHBPARTNERHISTORY.IDPARTNERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHISTORYTEXTNull() {
                return this.IsNull(this.tableHBPARTNERHISTORY.HISTORYTEXTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHISTORYTEXTNull() {
                this[this.tableHBPARTNERHISTORY.HISTORYTEXTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOMMENTSNull() {
                return this.IsNull(this.tableHBPARTNERHISTORY.COMMENTSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOMMENTSNull() {
                this[this.tableHBPARTNERHISTORY.COMMENTSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHISTORYDATENull() {
                return this.IsNull(this.tableHBPARTNERHISTORY.HISTORYDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHISTORYDATENull() {
                this[this.tableHBPARTNERHISTORY.HISTORYDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEVENTKINDNull() {
                return this.IsNull(this.tableHBPARTNERHISTORY.EVENTKINDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEVENTKINDNull() {
                this[this.tableHBPARTNERHISTORY.EVENTKINDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBPARTNERONERow : global::System.Data.DataRow {

            private HBPARTNERONEDataTable tableHBPARTNERONE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNERONERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNERONE = ((HBPARTNERONEDataTable)(this.Table));
            }

            public string ADR {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERONE.ADRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADR\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.ADRColumn] = value;
                }
            }

            public int ALTERED {
                get {
                    try {
                        return ((int)(this[this.tableHBPARTNERONE.ALTEREDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ALTERED\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.ALTEREDColumn] = value;
                }
            }

            public int CERTSTATE {
                get {
                    try {
                        return ((int)(this[this.tableHBPARTNERONE.CERTSTATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CERTSTATE\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.CERTSTATEColumn] = value;
                }
            }

            public short CHECKSTATUS {
                get {
                    try {
                        return ((short)(this[this.tableHBPARTNERONE.CHECKSTATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECKSTATUS\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.CHECKSTATUSColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERONE.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.CODEColumn] = value;
                }
            }

            public string CODENDS {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERONE.CODENDSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODENDS\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.CODENDSColumn] = value;
                }
            }

            public string DEPT {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERONE.DEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPT\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.DEPTColumn] = value;
                }
            }

            public int DFDENIED {
                get {
                    try {
                        return ((int)(this[this.tableHBPARTNERONE.DFDENIEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DFDENIED\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.DFDENIEDColumn] = value;
                }
            }

            public global::System.DateTime ETALONDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNERONE.ETALONDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ETALONDATE\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.ETALONDATEColumn] = value;
                }
            }

            public long IDPARTNERGRP {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNERONE.IDPARTNERGRPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARTNERGRP\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.IDPARTNERGRPColumn] = value;
                }
            }

            public string INDTAXNUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERONE.INDTAXNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INDTAXNUM\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.INDTAXNUMColumn] = value;
                }
            }

            public string SHORTNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERONE.SHORTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SHORTNAME\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.SHORTNAMEColumn] = value;
                }
            }

            public global::System.DateTime LASTCH {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNERONE.LASTCHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LASTCH\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.LASTCHColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERONE.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.NAMEColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNERONE.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.NUMColumn] = value;
                }
            }

            public short QRYSTT {
                get {
                    try {
                        return ((short)(this[this.tableHBPARTNERONE.QRYSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'QRYSTT\' в таблице \'HBPARTNERONE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNERONE.QRYSTTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADRNull() {
                return this.IsNull(this.tableHBPARTNERONE.ADRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADRNull() {
                this[this.tableHBPARTNERONE.ADRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsALTEREDNull() {
                return this.IsNull(this.tableHBPARTNERONE.ALTEREDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetALTEREDNull() {
                this[this.tableHBPARTNERONE.ALTEREDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCERTSTATENull() {
                return this.IsNull(this.tableHBPARTNERONE.CERTSTATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCERTSTATENull() {
                this[this.tableHBPARTNERONE.CERTSTATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKSTATUSNull() {
                return this.IsNull(this.tableHBPARTNERONE.CHECKSTATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKSTATUSNull() {
                this[this.tableHBPARTNERONE.CHECKSTATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBPARTNERONE.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBPARTNERONE.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENDSNull() {
                return this.IsNull(this.tableHBPARTNERONE.CODENDSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENDSNull() {
                this[this.tableHBPARTNERONE.CODENDSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPTNull() {
                return this.IsNull(this.tableHBPARTNERONE.DEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPTNull() {
                this[this.tableHBPARTNERONE.DEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDFDENIEDNull() {
                return this.IsNull(this.tableHBPARTNERONE.DFDENIEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDFDENIEDNull() {
                this[this.tableHBPARTNERONE.DFDENIEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsETALONDATENull() {
                return this.IsNull(this.tableHBPARTNERONE.ETALONDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetETALONDATENull() {
                this[this.tableHBPARTNERONE.ETALONDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARTNERGRPNull() {
                return this.IsNull(this.tableHBPARTNERONE.IDPARTNERGRPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARTNERGRPNull() {
                this[this.tableHBPARTNERONE.IDPARTNERGRPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINDTAXNUMNull() {
                return this.IsNull(this.tableHBPARTNERONE.INDTAXNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINDTAXNUMNull() {
                this[this.tableHBPARTNERONE.INDTAXNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSHORTNAMENull() {
                return this.IsNull(this.tableHBPARTNERONE.SHORTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSHORTNAMENull() {
                this[this.tableHBPARTNERONE.SHORTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLASTCHNull() {
                return this.IsNull(this.tableHBPARTNERONE.LASTCHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLASTCHNull() {
                this[this.tableHBPARTNERONE.LASTCHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableHBPARTNERONE.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableHBPARTNERONE.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableHBPARTNERONE.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableHBPARTNERONE.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsQRYSTTNull() {
                return this.IsNull(this.tableHBPARTNERONE.QRYSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetQRYSTTNull() {
                this[this.tableHBPARTNERONE.QRYSTTColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class HBPARTNEREXTRow : global::System.Data.DataRow {

            private HBPARTNEREXTDataTable tableHBPARTNEREXT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBPARTNEREXTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBPARTNEREXT = ((HBPARTNEREXTDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNEREXT.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBPARTNEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNEREXT.CODEColumn] = value;
                }
            }

            public long IDPARTNER {
                get {
                    try {
                        return ((long)(this[this.tableHBPARTNEREXT.IDPARTNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARTNER\' в таблице \'HBPARTNEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNEREXT.IDPARTNERColumn] = value;
                }
            }

            public global::System.DateTime DOG_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableHBPARTNEREXT.DOG_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOG_DATE\' в таблице \'HBPARTNEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNEREXT.DOG_DATEColumn] = value;
                }
            }

            public string DOG_NUM {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNEREXT.DOG_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOG_NUM\' в таблице \'HBPARTNEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNEREXT.DOG_NUMColumn] = value;
                }
            }

            public string CHECKED {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNEREXT.CHECKEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECKED\' в таблице \'HBPARTNEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNEREXT.CHECKEDColumn] = value;
                }
            }

            public string DOG_NAME {
                get {
                    try {
                        return ((string)(this[this.tableHBPARTNEREXT.DOG_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOG_NAME\' в таблице \'HBPARTNEREXT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBPARTNEREXT.DOG_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBPARTNEREXT.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBPARTNEREXT.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARTNERNull() {
                return this.IsNull(this.tableHBPARTNEREXT.IDPARTNERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARTNERNull() {
                this[this.tableHBPARTNEREXT.IDPARTNERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOG_DATENull() {
                return this.IsNull(this.tableHBPARTNEREXT.DOG_DATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOG_DATENull() {
                this[this.tableHBPARTNEREXT.DOG_DATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOG_NUMNull() {
                return this.IsNull(this.tableHBPARTNEREXT.DOG_NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOG_NUMNull() {
                this[this.tableHBPARTNEREXT.DOG_NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKEDNull() {
                return this.IsNull(this.tableHBPARTNEREXT.CHECKEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKEDNull() {
                this[this.tableHBPARTNEREXT.CHECKEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOG_NAMENull() {
                return this.IsNull(this.tableHBPARTNEREXT.DOG_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOG_NAMENull() {
                this[this.tableHBPARTNEREXT.DOG_NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PARTNDFHISTRow : global::System.Data.DataRow {

            private PARTNDFHISTDataTable tablePARTNDFHIST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PARTNDFHISTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePARTNDFHIST = ((PARTNDFHISTDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class HBPARTNER_CHECKPOINTRowChangeEvent : global::System.EventArgs {

            private HBPARTNER_CHECKPOINTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNER_CHECKPOINTRowChangeEvent(HBPARTNER_CHECKPOINTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNER_CHECKPOINTRow Row {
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
        public class HBPARTNERADRRowChangeEvent : global::System.EventArgs {

            private HBPARTNERADRRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERADRRowChangeEvent(HBPARTNERADRRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNERADRRow Row {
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
        public class HBPARTNERADRTELRowChangeEvent : global::System.EventArgs {

            private HBPARTNERADRTELRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERADRTELRowChangeEvent(HBPARTNERADRTELRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNERADRTELRow Row {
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
        public class HBPARTNERBNKRowChangeEvent : global::System.EventArgs {

            private HBPARTNERBNKRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERBNKRowChangeEvent(HBPARTNERBNKRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNERBNKRow Row {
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
        public class HBPARTNERCONTACTSEMAILRowChangeEvent : global::System.EventArgs {

            private HBPARTNERCONTACTSEMAILRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSEMAILRowChangeEvent(HBPARTNERCONTACTSEMAILRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNERCONTACTSEMAILRow Row {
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
        public class HBPARTNERCONTACTSRowChangeEvent : global::System.EventArgs {

            private HBPARTNERCONTACTSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSRowChangeEvent(HBPARTNERCONTACTSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNERCONTACTSRow Row {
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
        public class HBPARTNERCONTACTSTELRowChangeEvent : global::System.EventArgs {

            private HBPARTNERCONTACTSTELRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERCONTACTSTELRowChangeEvent(HBPARTNERCONTACTSTELRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNERCONTACTSTELRow Row {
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
        public class HBPARTNERRowChangeEvent : global::System.EventArgs {

            private HBPARTNERRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERRowChangeEvent(HBPARTNERRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNERRow Row {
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
        public class HBPARTNERGRPRowChangeEvent : global::System.EventArgs {

            private HBPARTNERGRPRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERGRPRowChangeEvent(HBPARTNERGRPRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNERGRPRow Row {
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
        public class HBPARTNERHISTORYRowChangeEvent : global::System.EventArgs {

            private HBPARTNERHISTORYRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERHISTORYRowChangeEvent(HBPARTNERHISTORYRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNERHISTORYRow Row {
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
        public class HBPARTNERONERowChangeEvent : global::System.EventArgs {

            private HBPARTNERONERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNERONERowChangeEvent(HBPARTNERONERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNERONERow Row {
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
        public class HBPARTNEREXTRowChangeEvent : global::System.EventArgs {

            private HBPARTNEREXTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBPARTNEREXTRowChangeEvent(HBPARTNEREXTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBPARTNEREXTRow Row {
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
        public class PARTNDFHISTRowChangeEvent : global::System.EventArgs {

            private PARTNDFHISTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PARTNDFHISTRowChangeEvent(PARTNDFHISTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PARTNDFHISTRow Row {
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
