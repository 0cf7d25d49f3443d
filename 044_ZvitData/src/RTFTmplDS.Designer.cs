namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("RTFTmplDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class RTFTmplDS : global::System.Data.DataSet {

        private HBSDOCDataTable tableHBSDOC;

        private RDAppointmentDataTable tableRDAppointment;

        private RDCARDDataTable tableRDCARD;

        private RDCARDLINKSDataTable tableRDCARDLINKS;

        private RDIMAGEDataTable tableRDIMAGE;

        private RDOPERSDataTable tableRDOPERS;

        private RDOPEVENTSDataTable tableRDOPEVENTS;

        private RDTEMPLATEDataTable tableRDTEMPLATE;

        private RDTMPLGRPDataTable tableRDTMPLGRP;

        private RDTMPLLINKSDataTable tableRDTMPLLINKS;

        private RDTMPLOPDOCTYPESREFDataTable tableRDTMPLOPDOCTYPESREF;

        private RDTMPLOPERATIONSDataTable tableRDTMPLOPERATIONS;

        private RDNoteDataTable tableRDNote;

        private RDTEMPLATERSTDataTable tableRDTEMPLATERST;

        private global::System.Data.DataRelation relationFK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public RTFTmplDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected RTFTmplDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public HBSDOCDataTable HBSDOC {
            get {
                return this.tableHBSDOC;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDAppointmentDataTable RDAppointment {
            get {
                return this.tableRDAppointment;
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
        public RDCARDLINKSDataTable RDCARDLINKS {
            get {
                return this.tableRDCARDLINKS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDIMAGEDataTable RDIMAGE {
            get {
                return this.tableRDIMAGE;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDOPERSDataTable RDOPERS {
            get {
                return this.tableRDOPERS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDOPEVENTSDataTable RDOPEVENTS {
            get {
                return this.tableRDOPEVENTS;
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
        public RDTMPLGRPDataTable RDTMPLGRP {
            get {
                return this.tableRDTMPLGRP;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDTMPLLINKSDataTable RDTMPLLINKS {
            get {
                return this.tableRDTMPLLINKS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDTMPLOPDOCTYPESREFDataTable RDTMPLOPDOCTYPESREF {
            get {
                return this.tableRDTMPLOPDOCTYPESREF;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDTMPLOPERATIONSDataTable RDTMPLOPERATIONS {
            get {
                return this.tableRDTMPLOPERATIONS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDNoteDataTable RDNote {
            get {
                return this.tableRDNote;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDTEMPLATERSTDataTable RDTEMPLATERST {
            get {
                return this.tableRDTEMPLATERST;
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
            RTFTmplDS cln = ((RTFTmplDS)(base.Clone()));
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
            if ((ds.Tables["HBSDOC"] != null)) {
                base.Tables.Add(new HBSDOCDataTable(ds.Tables["HBSDOC"]));
            }
            if ((ds.Tables["RDAppointment"] != null)) {
                base.Tables.Add(new RDAppointmentDataTable(ds.Tables["RDAppointment"]));
            }
            if ((ds.Tables["RDCARD"] != null)) {
                base.Tables.Add(new RDCARDDataTable(ds.Tables["RDCARD"]));
            }
            if ((ds.Tables["RDCARDLINKS"] != null)) {
                base.Tables.Add(new RDCARDLINKSDataTable(ds.Tables["RDCARDLINKS"]));
            }
            if ((ds.Tables["RDIMAGE"] != null)) {
                base.Tables.Add(new RDIMAGEDataTable(ds.Tables["RDIMAGE"]));
            }
            if ((ds.Tables["RDOPERS"] != null)) {
                base.Tables.Add(new RDOPERSDataTable(ds.Tables["RDOPERS"]));
            }
            if ((ds.Tables["RDOPEVENTS"] != null)) {
                base.Tables.Add(new RDOPEVENTSDataTable(ds.Tables["RDOPEVENTS"]));
            }
            if ((ds.Tables["RDTEMPLATE"] != null)) {
                base.Tables.Add(new RDTEMPLATEDataTable(ds.Tables["RDTEMPLATE"]));
            }
            if ((ds.Tables["RDTMPLGRP"] != null)) {
                base.Tables.Add(new RDTMPLGRPDataTable(ds.Tables["RDTMPLGRP"]));
            }
            if ((ds.Tables["RDTMPLLINKS"] != null)) {
                base.Tables.Add(new RDTMPLLINKSDataTable(ds.Tables["RDTMPLLINKS"]));
            }
            if ((ds.Tables["RDTMPLOPDOCTYPESREF"] != null)) {
                base.Tables.Add(new RDTMPLOPDOCTYPESREFDataTable(ds.Tables["RDTMPLOPDOCTYPESREF"]));
            }
            if ((ds.Tables["RDTMPLOPERATIONS"] != null)) {
                base.Tables.Add(new RDTMPLOPERATIONSDataTable(ds.Tables["RDTMPLOPERATIONS"]));
            }
            if ((ds.Tables["RDNote"] != null)) {
                base.Tables.Add(new RDNoteDataTable(ds.Tables["RDNote"]));
            }
            if ((ds.Tables["RDTEMPLATERST"] != null)) {
                base.Tables.Add(new RDTEMPLATERSTDataTable(ds.Tables["RDTEMPLATERST"]));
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
            this.tableHBSDOC = ((HBSDOCDataTable)(base.Tables["HBSDOC"]));
            if ((initTable == true)) {
                if ((this.tableHBSDOC != null)) {
                    this.tableHBSDOC.InitVars();
                }
            }
            this.tableRDAppointment = ((RDAppointmentDataTable)(base.Tables["RDAppointment"]));
            if ((initTable == true)) {
                if ((this.tableRDAppointment != null)) {
                    this.tableRDAppointment.InitVars();
                }
            }
            this.tableRDCARD = ((RDCARDDataTable)(base.Tables["RDCARD"]));
            if ((initTable == true)) {
                if ((this.tableRDCARD != null)) {
                    this.tableRDCARD.InitVars();
                }
            }
            this.tableRDCARDLINKS = ((RDCARDLINKSDataTable)(base.Tables["RDCARDLINKS"]));
            if ((initTable == true)) {
                if ((this.tableRDCARDLINKS != null)) {
                    this.tableRDCARDLINKS.InitVars();
                }
            }
            this.tableRDIMAGE = ((RDIMAGEDataTable)(base.Tables["RDIMAGE"]));
            if ((initTable == true)) {
                if ((this.tableRDIMAGE != null)) {
                    this.tableRDIMAGE.InitVars();
                }
            }
            this.tableRDOPERS = ((RDOPERSDataTable)(base.Tables["RDOPERS"]));
            if ((initTable == true)) {
                if ((this.tableRDOPERS != null)) {
                    this.tableRDOPERS.InitVars();
                }
            }
            this.tableRDOPEVENTS = ((RDOPEVENTSDataTable)(base.Tables["RDOPEVENTS"]));
            if ((initTable == true)) {
                if ((this.tableRDOPEVENTS != null)) {
                    this.tableRDOPEVENTS.InitVars();
                }
            }
            this.tableRDTEMPLATE = ((RDTEMPLATEDataTable)(base.Tables["RDTEMPLATE"]));
            if ((initTable == true)) {
                if ((this.tableRDTEMPLATE != null)) {
                    this.tableRDTEMPLATE.InitVars();
                }
            }
            this.tableRDTMPLGRP = ((RDTMPLGRPDataTable)(base.Tables["RDTMPLGRP"]));
            if ((initTable == true)) {
                if ((this.tableRDTMPLGRP != null)) {
                    this.tableRDTMPLGRP.InitVars();
                }
            }
            this.tableRDTMPLLINKS = ((RDTMPLLINKSDataTable)(base.Tables["RDTMPLLINKS"]));
            if ((initTable == true)) {
                if ((this.tableRDTMPLLINKS != null)) {
                    this.tableRDTMPLLINKS.InitVars();
                }
            }
            this.tableRDTMPLOPDOCTYPESREF = ((RDTMPLOPDOCTYPESREFDataTable)(base.Tables["RDTMPLOPDOCTYPESREF"]));
            if ((initTable == true)) {
                if ((this.tableRDTMPLOPDOCTYPESREF != null)) {
                    this.tableRDTMPLOPDOCTYPESREF.InitVars();
                }
            }
            this.tableRDTMPLOPERATIONS = ((RDTMPLOPERATIONSDataTable)(base.Tables["RDTMPLOPERATIONS"]));
            if ((initTable == true)) {
                if ((this.tableRDTMPLOPERATIONS != null)) {
                    this.tableRDTMPLOPERATIONS.InitVars();
                }
            }
            this.tableRDNote = ((RDNoteDataTable)(base.Tables["RDNote"]));
            if ((initTable == true)) {
                if ((this.tableRDNote != null)) {
                    this.tableRDNote.InitVars();
                }
            }
            this.tableRDTEMPLATERST = ((RDTEMPLATERSTDataTable)(base.Tables["RDTEMPLATERST"]));
            if ((initTable == true)) {
                if ((this.tableRDTEMPLATERST != null)) {
                    this.tableRDTEMPLATERST.InitVars();
                }
            }
            this.relationFK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF = this.Relations["FK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF"];
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "RTFTmplDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/RTFTmplDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableHBSDOC = new HBSDOCDataTable();
            base.Tables.Add(this.tableHBSDOC);
            this.tableRDAppointment = new RDAppointmentDataTable();
            base.Tables.Add(this.tableRDAppointment);
            this.tableRDCARD = new RDCARDDataTable();
            base.Tables.Add(this.tableRDCARD);
            this.tableRDCARDLINKS = new RDCARDLINKSDataTable();
            base.Tables.Add(this.tableRDCARDLINKS);
            this.tableRDIMAGE = new RDIMAGEDataTable();
            base.Tables.Add(this.tableRDIMAGE);
            this.tableRDOPERS = new RDOPERSDataTable();
            base.Tables.Add(this.tableRDOPERS);
            this.tableRDOPEVENTS = new RDOPEVENTSDataTable();
            base.Tables.Add(this.tableRDOPEVENTS);
            this.tableRDTEMPLATE = new RDTEMPLATEDataTable();
            base.Tables.Add(this.tableRDTEMPLATE);
            this.tableRDTMPLGRP = new RDTMPLGRPDataTable();
            base.Tables.Add(this.tableRDTMPLGRP);
            this.tableRDTMPLLINKS = new RDTMPLLINKSDataTable();
            base.Tables.Add(this.tableRDTMPLLINKS);
            this.tableRDTMPLOPDOCTYPESREF = new RDTMPLOPDOCTYPESREFDataTable();
            base.Tables.Add(this.tableRDTMPLOPDOCTYPESREF);
            this.tableRDTMPLOPERATIONS = new RDTMPLOPERATIONSDataTable();
            base.Tables.Add(this.tableRDTMPLOPERATIONS);
            this.tableRDNote = new RDNoteDataTable();
            base.Tables.Add(this.tableRDNote);
            this.tableRDTEMPLATERST = new RDTEMPLATERSTDataTable();
            base.Tables.Add(this.tableRDTEMPLATERST);
            this.relationFK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF = new global::System.Data.DataRelation("FK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF", new global::System.Data.DataColumn[] {
                        this.tableRDTMPLOPERATIONS.CODEColumn}, new global::System.Data.DataColumn[] {
                        this.tableRDTMPLOPDOCTYPESREF.OPTMPLCODEColumn}, false);
            this.Relations.Add(this.relationFK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF);
            // the templates' list: a group's subgroups and templates under it (its grid hides the rows with a parent at the top)
            this.Relations.Add(new global::System.Data.DataRelation("RDTEMPLATERST_RDTEMPLATERST", this.tableRDTEMPLATERST.GRPCODEColumn, this.tableRDTEMPLATERST.GRPPARENTColumn, false));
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
            RTFTmplDS ds = new RTFTmplDS();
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

        public delegate void HBSDOCRowChangeEventHandler(object sender, HBSDOCRowChangeEvent e);

        public delegate void RDAppointmentRowChangeEventHandler(object sender, RDAppointmentRowChangeEvent e);

        public delegate void RDCARDRowChangeEventHandler(object sender, RDCARDRowChangeEvent e);

        public delegate void RDCARDLINKSRowChangeEventHandler(object sender, RDCARDLINKSRowChangeEvent e);

        public delegate void RDIMAGERowChangeEventHandler(object sender, RDIMAGERowChangeEvent e);

        public delegate void RDOPERSRowChangeEventHandler(object sender, RDOPERSRowChangeEvent e);

        public delegate void RDOPEVENTSRowChangeEventHandler(object sender, RDOPEVENTSRowChangeEvent e);

        public delegate void RDTEMPLATERowChangeEventHandler(object sender, RDTEMPLATERowChangeEvent e);

        public delegate void RDTMPLGRPRowChangeEventHandler(object sender, RDTMPLGRPRowChangeEvent e);

        public delegate void RDTMPLLINKSRowChangeEventHandler(object sender, RDTMPLLINKSRowChangeEvent e);

        public delegate void RDTMPLOPDOCTYPESREFRowChangeEventHandler(object sender, RDTMPLOPDOCTYPESREFRowChangeEvent e);

        public delegate void RDTMPLOPERATIONSRowChangeEventHandler(object sender, RDTMPLOPERATIONSRowChangeEvent e);

        public delegate void RDNoteRowChangeEventHandler(object sender, RDNoteRowChangeEvent e);

        public delegate void RDTEMPLATERSTRowChangeEventHandler(object sender, RDTEMPLATERSTRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class HBSDOCDataTable : global::System.Data.TypedTableBase<HBSDOCRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnCHECKED;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBSDOCDataTable() {
                this.TableName = "HBSDOC";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBSDOCDataTable(global::System.Data.DataTable table) {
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
            protected HBSDOCDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
                }
            }

            public global::System.Data.DataColumn CHECKEDColumn {
                get {
                    return this.columnCHECKED;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBSDOCRow this[int index] {
                get {
                    return ((HBSDOCRow)(this.Rows[index]));
                }
            }

            public event HBSDOCRowChangeEventHandler HBSDOCRowChanging;

            public event HBSDOCRowChangeEventHandler HBSDOCRowChanged;

            public event HBSDOCRowChangeEventHandler HBSDOCRowDeleting;

            public event HBSDOCRowChangeEventHandler HBSDOCRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBSDOCRow(HBSDOCRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBSDOCRow AddHBSDOCRow(int CODE, string NAME, string NUM, bool CHECKED) {
                HBSDOCRow rowHBSDOCRow = ((HBSDOCRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        NAME,
                        NUM,
                        CHECKED};
                rowHBSDOCRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBSDOCRow);
                return rowHBSDOCRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBSDOCDataTable cln = ((HBSDOCDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBSDOCDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnNAME = base.Columns["NAME"];
                this.columnNUM = base.Columns["NUM"];
                this.columnCHECKED = base.Columns["CHECKED"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnCHECKED = new global::System.Data.DataColumn("CHECKED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECKED);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBSDOCRow NewHBSDOCRow() {
                return ((HBSDOCRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBSDOCRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBSDOCRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBSDOCRowChanged != null)) {
                    this.HBSDOCRowChanged(this, new HBSDOCRowChangeEvent(((HBSDOCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBSDOCRowChanging != null)) {
                    this.HBSDOCRowChanging(this, new HBSDOCRowChangeEvent(((HBSDOCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBSDOCRowDeleted != null)) {
                    this.HBSDOCRowDeleted(this, new HBSDOCRowChangeEvent(((HBSDOCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBSDOCRowDeleting != null)) {
                    this.HBSDOCRowDeleting(this, new HBSDOCRowChangeEvent(((HBSDOCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBSDOCRow(HBSDOCRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "HBSDOCDataTable";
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
        public partial class RDAppointmentDataTable : global::System.Data.TypedTableBase<RDAppointmentRow> {

            private global::System.Data.DataColumn columnDOCNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDAppointmentDataTable() {
                this.TableName = "RDAppointment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDAppointmentDataTable(global::System.Data.DataTable table) {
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
            protected RDAppointmentDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public RDAppointmentRow this[int index] {
                get {
                    return ((RDAppointmentRow)(this.Rows[index]));
                }
            }

            public event RDAppointmentRowChangeEventHandler RDAppointmentRowChanging;

            public event RDAppointmentRowChangeEventHandler RDAppointmentRowChanged;

            public event RDAppointmentRowChangeEventHandler RDAppointmentRowDeleting;

            public event RDAppointmentRowChangeEventHandler RDAppointmentRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDAppointmentRow(RDAppointmentRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDAppointmentDataTable cln = ((RDAppointmentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDAppointmentDataTable();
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
            public RDAppointmentRow NewRDAppointmentRow() {
                return ((RDAppointmentRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDAppointmentRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDAppointmentRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDAppointmentRowChanged != null)) {
                    this.RDAppointmentRowChanged(this, new RDAppointmentRowChangeEvent(((RDAppointmentRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDAppointmentRowChanging != null)) {
                    this.RDAppointmentRowChanging(this, new RDAppointmentRowChangeEvent(((RDAppointmentRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDAppointmentRowDeleted != null)) {
                    this.RDAppointmentRowDeleted(this, new RDAppointmentRowChangeEvent(((RDAppointmentRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDAppointmentRowDeleting != null)) {
                    this.RDAppointmentRowDeleting(this, new RDAppointmentRowChangeEvent(((RDAppointmentRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDAppointmentRow(RDAppointmentRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "RDAppointmentDataTable";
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

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnDOCDATE;

            private global::System.Data.DataColumn columnGUID;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnPNAME;

            private global::System.Data.DataColumn columnOUTID;

            private global::System.Data.DataColumn columnOWNEREDRPOU;

            private global::System.Data.DataColumn columnSIDESIGN;

            private global::System.Data.DataColumn columnROUTEPOSITION;
            private global::System.Data.DataColumn columnCARDCODE;
            private global::System.Data.DataColumn columnDATA;

            private global::System.Data.DataColumn columnPARTCODE;

            private global::System.Data.DataColumn columnPCTPEXCFIO;

            private global::System.Data.DataColumn columnPSNDEDRPOU;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnSDOCTYPE;

            private global::System.Data.DataColumn columnNAME;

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

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn DOCDATEColumn {
                get {
                    return this.columnDOCDATE;
                }
            }

            public global::System.Data.DataColumn GUIDColumn {
                get {
                    return this.columnGUID;
                }
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
                }
            }

            public global::System.Data.DataColumn PNAMEColumn {
                get {
                    return this.columnPNAME;
                }
            }

            public global::System.Data.DataColumn OUTIDColumn {
                get {
                    return this.columnOUTID;
                }
            }

            public global::System.Data.DataColumn OWNEREDRPOUColumn {
                get {
                    return this.columnOWNEREDRPOU;
                }
            }

            public global::System.Data.DataColumn SIDESIGNColumn {
                get {
                    return this.columnSIDESIGN;
                }
            }

            public global::System.Data.DataColumn ROUTEPOSITIONColumn {
                get {
                    return this.columnROUTEPOSITION;
                }
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn DATAColumn {
                get {
                    return this.columnDATA;
                }
            }

            public global::System.Data.DataColumn PARTCODEColumn {
                get {
                    return this.columnPARTCODE;
                }
            }

            public global::System.Data.DataColumn PCTPEXCFIOColumn {
                get {
                    return this.columnPCTPEXCFIO;
                }
            }

            public global::System.Data.DataColumn PSNDEDRPOUColumn {
                get {
                    return this.columnPSNDEDRPOU;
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
            public RDCARDRow AddRDCARDRow(string CHARCODE, global::System.DateTime DOCDATE, string GUID, long IDORG, string NUM, string OUTID, string OWNEREDRPOU, int SIDESIGN, int PARTCODE, string PCTPEXCFIO, string PSNDEDRPOU, int ROUTE, short SDOCTYPE, string NAME) {
                RDCARDRow rowRDCARDRow = ((RDCARDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CHARCODE,
                        DOCDATE,
                        GUID,
                        IDORG,
                        NUM,
                        OUTID,
                        OWNEREDRPOU,
                        SIDESIGN,
                        PARTCODE,
                        PCTPEXCFIO,
                        PSNDEDRPOU,
                        ROUTE,
                        SDOCTYPE,
                        NAME};
                rowRDCARDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDCARDRow);
                return rowRDCARDRow;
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
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnDOCDATE = base.Columns["DOCDATE"];
                this.columnGUID = base.Columns["GUID"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnNUM = base.Columns["NUM"];
                this.columnPNAME = base.Columns["PNAME"];
                this.columnOUTID = base.Columns["OUTID"];
                this.columnOWNEREDRPOU = base.Columns["OWNEREDRPOU"];
                this.columnSIDESIGN = base.Columns["SIDESIGN"];
                this.columnROUTEPOSITION = base.Columns["ROUTEPOSITION"];
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnDATA = base.Columns["DATA"];
                this.columnPARTCODE = base.Columns["PARTCODE"];
                this.columnPCTPEXCFIO = base.Columns["PCTPEXCFIO"];
                this.columnPSNDEDRPOU = base.Columns["PSNDEDRPOU"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnDOCDATE = new global::System.Data.DataColumn("DOCDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCDATE);
                this.columnGUID = new global::System.Data.DataColumn("GUID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGUID);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnPNAME = new global::System.Data.DataColumn("PNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPNAME);
                this.columnOUTID = new global::System.Data.DataColumn("OUTID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOUTID);
                this.columnOWNEREDRPOU = new global::System.Data.DataColumn("OWNEREDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNEREDRPOU);
                this.columnSIDESIGN = new global::System.Data.DataColumn("SIDESIGN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIDESIGN);
                this.columnROUTEPOSITION = new global::System.Data.DataColumn("ROUTEPOSITION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTEPOSITION);
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnDATA = new global::System.Data.DataColumn("DATA", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATA);
                this.columnPARTCODE = new global::System.Data.DataColumn("PARTCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTCODE);
                this.columnPCTPEXCFIO = new global::System.Data.DataColumn("PCTPEXCFIO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPCTPEXCFIO);
                this.columnPSNDEDRPOU = new global::System.Data.DataColumn("PSNDEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPSNDEDRPOU);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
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
                RTFTmplDS ds = new RTFTmplDS();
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
        public partial class RDCARDLINKSDataTable : global::System.Data.TypedTableBase<RDCARDLINKSRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnSRCCODE;

            private global::System.Data.DataColumn columnRNAME;

            private global::System.Data.DataColumn columnRTYPE;

            private global::System.Data.DataColumn columnUSERID;

            private global::System.Data.DataColumn columnCRTDATE;

            private global::System.Data.DataColumn columnRDESC;

            private global::System.Data.DataColumn columnRDATA;

            private global::System.Data.DataColumn columnDSTCODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDCARDLINKSDataTable() {
                this.TableName = "RDCARDLINKS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDCARDLINKSDataTable(global::System.Data.DataTable table) {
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
            protected RDCARDLINKSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn SRCCODEColumn {
                get {
                    return this.columnSRCCODE;
                }
            }

            public global::System.Data.DataColumn RNAMEColumn {
                get {
                    return this.columnRNAME;
                }
            }

            public global::System.Data.DataColumn RTYPEColumn {
                get {
                    return this.columnRTYPE;
                }
            }

            public global::System.Data.DataColumn USERIDColumn {
                get {
                    return this.columnUSERID;
                }
            }

            public global::System.Data.DataColumn CRTDATEColumn {
                get {
                    return this.columnCRTDATE;
                }
            }

            public global::System.Data.DataColumn RDESCColumn {
                get {
                    return this.columnRDESC;
                }
            }

            public global::System.Data.DataColumn RDATAColumn {
                get {
                    return this.columnRDATA;
                }
            }

            public global::System.Data.DataColumn DSTCODEColumn {
                get {
                    return this.columnDSTCODE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDCARDLINKSRow this[int index] {
                get {
                    return ((RDCARDLINKSRow)(this.Rows[index]));
                }
            }

            public event RDCARDLINKSRowChangeEventHandler RDCARDLINKSRowChanging;

            public event RDCARDLINKSRowChangeEventHandler RDCARDLINKSRowChanged;

            public event RDCARDLINKSRowChangeEventHandler RDCARDLINKSRowDeleting;

            public event RDCARDLINKSRowChangeEventHandler RDCARDLINKSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDCARDLINKSRow(RDCARDLINKSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDCARDLINKSRow AddRDCARDLINKSRow(long SRCCODE, string RNAME, int RTYPE, int USERID, global::System.DateTime CRTDATE, string RDESC, byte[] RDATA, long DSTCODE) {
                RDCARDLINKSRow rowRDCARDLINKSRow = ((RDCARDLINKSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        SRCCODE,
                        RNAME,
                        RTYPE,
                        USERID,
                        CRTDATE,
                        RDESC,
                        RDATA,
                        DSTCODE};
                rowRDCARDLINKSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDCARDLINKSRow);
                return rowRDCARDLINKSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDCARDLINKSDataTable cln = ((RDCARDLINKSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDCARDLINKSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnSRCCODE = base.Columns["SRCCODE"];
                this.columnRNAME = base.Columns["RNAME"];
                this.columnRTYPE = base.Columns["RTYPE"];
                this.columnUSERID = base.Columns["USERID"];
                this.columnCRTDATE = base.Columns["CRTDATE"];
                this.columnRDESC = base.Columns["RDESC"];
                this.columnRDATA = base.Columns["RDATA"];
                this.columnDSTCODE = base.Columns["DSTCODE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnSRCCODE = new global::System.Data.DataColumn("SRCCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSRCCODE);
                this.columnRNAME = new global::System.Data.DataColumn("RNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRNAME);
                this.columnRTYPE = new global::System.Data.DataColumn("RTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRTYPE);
                this.columnUSERID = new global::System.Data.DataColumn("USERID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSERID);
                this.columnCRTDATE = new global::System.Data.DataColumn("CRTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTDATE);
                this.columnRDESC = new global::System.Data.DataColumn("RDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRDESC);
                this.columnRDATA = new global::System.Data.DataColumn("RDATA", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRDATA);
                this.columnDSTCODE = new global::System.Data.DataColumn("DSTCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDSTCODE);
                this.columnCODE.AutoIncrement = true;
                this.columnCODE.AutoIncrementSeed = -1;
                this.columnCODE.AutoIncrementStep = -1;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDCARDLINKSRow NewRDCARDLINKSRow() {
                return ((RDCARDLINKSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDCARDLINKSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDCARDLINKSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDCARDLINKSRowChanged != null)) {
                    this.RDCARDLINKSRowChanged(this, new RDCARDLINKSRowChangeEvent(((RDCARDLINKSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDCARDLINKSRowChanging != null)) {
                    this.RDCARDLINKSRowChanging(this, new RDCARDLINKSRowChangeEvent(((RDCARDLINKSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDCARDLINKSRowDeleted != null)) {
                    this.RDCARDLINKSRowDeleted(this, new RDCARDLINKSRowChangeEvent(((RDCARDLINKSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDCARDLINKSRowDeleting != null)) {
                    this.RDCARDLINKSRowDeleting(this, new RDCARDLINKSRowChangeEvent(((RDCARDLINKSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDCARDLINKSRow(RDCARDLINKSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "RDCARDLINKSDataTable";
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
        public partial class RDIMAGEDataTable : global::System.Data.TypedTableBase<RDIMAGERow> {

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDRFO;

            private global::System.Data.DataColumn columnIMGDATA;

            private global::System.Data.DataColumn columnSIDE;

            private global::System.Data.DataColumn columnSIGNSTATE;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnSIGNERNAME;

            private global::System.Data.DataColumn columnSIGNERPOSNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDIMAGEDataTable() {
                this.TableName = "RDIMAGE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDIMAGEDataTable(global::System.Data.DataTable table) {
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
            protected RDIMAGEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn DRFOColumn {
                get {
                    return this.columnDRFO;
                }
            }

            public global::System.Data.DataColumn IMGDATAColumn {
                get {
                    return this.columnIMGDATA;
                }
            }

            public global::System.Data.DataColumn SIDEColumn {
                get {
                    return this.columnSIDE;
                }
            }

            public global::System.Data.DataColumn SIGNSTATEColumn {
                get {
                    return this.columnSIGNSTATE;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            public global::System.Data.DataColumn SIGNERNAMEColumn {
                get {
                    return this.columnSIGNERNAME;
                }
            }

            public global::System.Data.DataColumn SIGNERPOSNAMEColumn {
                get {
                    return this.columnSIGNERPOSNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDIMAGERow this[int index] {
                get {
                    return ((RDIMAGERow)(this.Rows[index]));
                }
            }

            public event RDIMAGERowChangeEventHandler RDIMAGERowChanging;

            public event RDIMAGERowChangeEventHandler RDIMAGERowChanged;

            public event RDIMAGERowChangeEventHandler RDIMAGERowDeleting;

            public event RDIMAGERowChangeEventHandler RDIMAGERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDIMAGERow(RDIMAGERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDIMAGERow AddRDIMAGERow(int CARDCODE, int CODE, string DRFO, byte[] IMGDATA, int SIDE, int SIGNSTATE, int ROUTE, string SIGNERNAME, string SIGNERPOSNAME) {
                RDIMAGERow rowRDIMAGERow = ((RDIMAGERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CARDCODE,
                        CODE,
                        DRFO,
                        IMGDATA,
                        SIDE,
                        SIGNSTATE,
                        ROUTE,
                        SIGNERNAME,
                        SIGNERPOSNAME};
                rowRDIMAGERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDIMAGERow);
                return rowRDIMAGERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDIMAGEDataTable cln = ((RDIMAGEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDIMAGEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDRFO = base.Columns["DRFO"];
                this.columnIMGDATA = base.Columns["IMGDATA"];
                this.columnSIDE = base.Columns["SIDE"];
                this.columnSIGNSTATE = base.Columns["SIGNSTATE"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnSIGNERNAME = base.Columns["SIGNERNAME"];
                this.columnSIGNERPOSNAME = base.Columns["SIGNERPOSNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDRFO = new global::System.Data.DataColumn("DRFO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDRFO);
                this.columnIMGDATA = new global::System.Data.DataColumn("IMGDATA", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIMGDATA);
                this.columnSIDE = new global::System.Data.DataColumn("SIDE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIDE);
                this.columnSIGNSTATE = new global::System.Data.DataColumn("SIGNSTATE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNSTATE);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnSIGNERNAME = new global::System.Data.DataColumn("SIGNERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNERNAME);
                this.columnSIGNERPOSNAME = new global::System.Data.DataColumn("SIGNERPOSNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNERPOSNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDIMAGERow NewRDIMAGERow() {
                return ((RDIMAGERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDIMAGERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDIMAGERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDIMAGERowChanged != null)) {
                    this.RDIMAGERowChanged(this, new RDIMAGERowChangeEvent(((RDIMAGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDIMAGERowChanging != null)) {
                    this.RDIMAGERowChanging(this, new RDIMAGERowChangeEvent(((RDIMAGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDIMAGERowDeleted != null)) {
                    this.RDIMAGERowDeleted(this, new RDIMAGERowChangeEvent(((RDIMAGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDIMAGERowDeleting != null)) {
                    this.RDIMAGERowDeleting(this, new RDIMAGERowChangeEvent(((RDIMAGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDIMAGERow(RDIMAGERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "RDIMAGEDataTable";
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
        public partial class RDOPERSDataTable : global::System.Data.TypedTableBase<RDOPERSRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDATEBEG;

            private global::System.Data.DataColumn columnDOCID;

            private global::System.Data.DataColumn columnIDPARENT;

            private global::System.Data.DataColumn columnPERINTERVALTYPE;

            private global::System.Data.DataColumn columnRDCODE;

            private global::System.Data.DataColumn columnSTT;

            private global::System.Data.DataColumn columnDATEDAY;

            private global::System.Data.DataColumn columnDATEEND;

            private global::System.Data.DataColumn columnDESCRIPTION;

            private global::System.Data.DataColumn columnINRVALDAY;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnOPSUM;

            private global::System.Data.DataColumn columnPEDRPOU;

            private global::System.Data.DataColumn columnPNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPERSDataTable() {
                this.TableName = "RDOPERS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDOPERSDataTable(global::System.Data.DataTable table) {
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
            protected RDOPERSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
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

            public global::System.Data.DataColumn DOCIDColumn {
                get {
                    return this.columnDOCID;
                }
            }

            public global::System.Data.DataColumn IDPARENTColumn {
                get {
                    return this.columnIDPARENT;
                }
            }

            public global::System.Data.DataColumn PERINTERVALTYPEColumn {
                get {
                    return this.columnPERINTERVALTYPE;
                }
            }

            public global::System.Data.DataColumn RDCODEColumn {
                get {
                    return this.columnRDCODE;
                }
            }

            public global::System.Data.DataColumn STTColumn {
                get {
                    return this.columnSTT;
                }
            }

            public global::System.Data.DataColumn DATEDAYColumn {
                get {
                    return this.columnDATEDAY;
                }
            }

            public global::System.Data.DataColumn DATEENDColumn {
                get {
                    return this.columnDATEEND;
                }
            }

            public global::System.Data.DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
                }
            }

            public global::System.Data.DataColumn INRVALDAYColumn {
                get {
                    return this.columnINRVALDAY;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn OPSUMColumn {
                get {
                    return this.columnOPSUM;
                }
            }

            public global::System.Data.DataColumn PEDRPOUColumn {
                get {
                    return this.columnPEDRPOU;
                }
            }

            public global::System.Data.DataColumn PNAMEColumn {
                get {
                    return this.columnPNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDOPERSRow this[int index] {
                get {
                    return ((RDOPERSRow)(this.Rows[index]));
                }
            }

            public event RDOPERSRowChangeEventHandler RDOPERSRowChanging;

            public event RDOPERSRowChangeEventHandler RDOPERSRowChanged;

            public event RDOPERSRowChangeEventHandler RDOPERSRowDeleting;

            public event RDOPERSRowChangeEventHandler RDOPERSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDOPERSRow(RDOPERSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPERSRow AddRDOPERSRow(long CODE, global::System.DateTime DATEBEG, global::System.Guid DOCID, long IDPARENT, short PERINTERVALTYPE, long RDCODE, short STT, global::System.DateTime DATEDAY, global::System.DateTime DATEEND, string DESCRIPTION, string INRVALDAY, string NAME, decimal OPSUM, string PEDRPOU, string PNAME) {
                RDOPERSRow rowRDOPERSRow = ((RDOPERSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        DATEBEG,
                        DOCID,
                        IDPARENT,
                        PERINTERVALTYPE,
                        RDCODE,
                        STT,
                        DATEDAY,
                        DATEEND,
                        DESCRIPTION,
                        INRVALDAY,
                        NAME,
                        OPSUM,
                        PEDRPOU,
                        PNAME};
                rowRDOPERSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDOPERSRow);
                return rowRDOPERSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDOPERSDataTable cln = ((RDOPERSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDOPERSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnDATEBEG = base.Columns["DATEBEG"];
                this.columnDOCID = base.Columns["DOCID"];
                this.columnIDPARENT = base.Columns["IDPARENT"];
                this.columnPERINTERVALTYPE = base.Columns["PERINTERVALTYPE"];
                this.columnRDCODE = base.Columns["RDCODE"];
                this.columnSTT = base.Columns["STT"];
                this.columnDATEDAY = base.Columns["DATEDAY"];
                this.columnDATEEND = base.Columns["DATEEND"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
                this.columnINRVALDAY = base.Columns["INRVALDAY"];
                this.columnNAME = base.Columns["NAME"];
                this.columnOPSUM = base.Columns["OPSUM"];
                this.columnPEDRPOU = base.Columns["PEDRPOU"];
                this.columnPNAME = base.Columns["PNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDATEBEG = new global::System.Data.DataColumn("DATEBEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEBEG);
                this.columnDOCID = new global::System.Data.DataColumn("DOCID", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCID);
                this.columnIDPARENT = new global::System.Data.DataColumn("IDPARENT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARENT);
                this.columnPERINTERVALTYPE = new global::System.Data.DataColumn("PERINTERVALTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERINTERVALTYPE);
                this.columnRDCODE = new global::System.Data.DataColumn("RDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRDCODE);
                this.columnSTT = new global::System.Data.DataColumn("STT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTT);
                this.columnDATEDAY = new global::System.Data.DataColumn("DATEDAY", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEDAY);
                this.columnDATEEND = new global::System.Data.DataColumn("DATEEND", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEEND);
                this.columnDESCRIPTION = new global::System.Data.DataColumn("DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
                this.columnINRVALDAY = new global::System.Data.DataColumn("INRVALDAY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINRVALDAY);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnOPSUM = new global::System.Data.DataColumn("OPSUM", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPSUM);
                this.columnPEDRPOU = new global::System.Data.DataColumn("PEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPEDRPOU);
                this.columnPNAME = new global::System.Data.DataColumn("PNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPERSRow NewRDOPERSRow() {
                return ((RDOPERSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDOPERSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDOPERSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDOPERSRowChanged != null)) {
                    this.RDOPERSRowChanged(this, new RDOPERSRowChangeEvent(((RDOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDOPERSRowChanging != null)) {
                    this.RDOPERSRowChanging(this, new RDOPERSRowChangeEvent(((RDOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDOPERSRowDeleted != null)) {
                    this.RDOPERSRowDeleted(this, new RDOPERSRowChangeEvent(((RDOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDOPERSRowDeleting != null)) {
                    this.RDOPERSRowDeleting(this, new RDOPERSRowChangeEvent(((RDOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDOPERSRow(RDOPERSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "RDOPERSDataTable";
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
        public partial class RDOPEVENTSDataTable : global::System.Data.TypedTableBase<RDOPEVENTSRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPEVENTSDataTable() {
                this.TableName = "RDOPEVENTS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDOPEVENTSDataTable(global::System.Data.DataTable table) {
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
            protected RDOPEVENTSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDOPEVENTSRow this[int index] {
                get {
                    return ((RDOPEVENTSRow)(this.Rows[index]));
                }
            }

            public event RDOPEVENTSRowChangeEventHandler RDOPEVENTSRowChanging;

            public event RDOPEVENTSRowChangeEventHandler RDOPEVENTSRowChanged;

            public event RDOPEVENTSRowChangeEventHandler RDOPEVENTSRowDeleting;

            public event RDOPEVENTSRowChangeEventHandler RDOPEVENTSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDOPEVENTSRow(RDOPEVENTSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPEVENTSRow AddRDOPEVENTSRow() {
                RDOPEVENTSRow rowRDOPEVENTSRow = ((RDOPEVENTSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowRDOPEVENTSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDOPEVENTSRow);
                return rowRDOPEVENTSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDOPEVENTSDataTable cln = ((RDOPEVENTSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDOPEVENTSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPEVENTSRow NewRDOPEVENTSRow() {
                return ((RDOPEVENTSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDOPEVENTSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDOPEVENTSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDOPEVENTSRowChanged != null)) {
                    this.RDOPEVENTSRowChanged(this, new RDOPEVENTSRowChangeEvent(((RDOPEVENTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDOPEVENTSRowChanging != null)) {
                    this.RDOPEVENTSRowChanging(this, new RDOPEVENTSRowChangeEvent(((RDOPEVENTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDOPEVENTSRowDeleted != null)) {
                    this.RDOPEVENTSRowDeleted(this, new RDOPEVENTSRowChangeEvent(((RDOPEVENTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDOPEVENTSRowDeleting != null)) {
                    this.RDOPEVENTSRowDeleting(this, new RDOPEVENTSRowChangeEvent(((RDOPEVENTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDOPEVENTSRow(RDOPEVENTSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "RDOPEVENTSDataTable";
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

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnGUID;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnISUSER;

            private global::System.Data.DataColumn columnOWNEREDRPOU;

            private global::System.Data.DataColumn columnRTFDOC;
            private global::System.Data.DataColumn columnRTFXSD;
            private global::System.Data.DataColumn columnSDOCTYPE;
            private global::System.Data.DataColumn columnRTFPDF;
            private global::System.Data.DataColumn columnPARTCODE;

            private global::System.Data.DataColumn columnORGCODE;

            private global::System.Data.DataColumn columnGB_ACCESS;

            private global::System.Data.DataColumn columnARCH_VER;

            private global::System.Data.DataColumn columnPUBLISHED;

            private global::System.Data.DataColumn columnMODDATE;

            private global::System.Data.DataColumn columnMODUSER;

            private global::System.Data.DataColumn columnIDGRP;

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

            public global::System.Data.DataColumn GUIDColumn {
                get {
                    return this.columnGUID;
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

            public global::System.Data.DataColumn OWNEREDRPOUColumn {
                get {
                    return this.columnOWNEREDRPOU;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RTFDOCColumn {
                get {
                    return this.columnRTFDOC;
                }
            }

            public global::System.Data.DataColumn RTFXSDColumn {
                get {
                    return this.columnRTFXSD;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
                }
            }

            public global::System.Data.DataColumn RTFPDFColumn {
                get {
                    return this.columnRTFPDF;
                }
            }

            public global::System.Data.DataColumn PARTCODEColumn {
                get {
                    return this.columnPARTCODE;
                }
            }

            public global::System.Data.DataColumn ORGCODEColumn {
                get {
                    return this.columnORGCODE;
                }
            }

            public global::System.Data.DataColumn GB_ACCESSColumn {
                get {
                    return this.columnGB_ACCESS;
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

            public global::System.Data.DataColumn MODDATEColumn {
                get {
                    return this.columnMODDATE;
                }
            }

            public global::System.Data.DataColumn MODUSERColumn {
                get {
                    return this.columnMODUSER;
                }
            }

            public global::System.Data.DataColumn IDGRPColumn {
                get {
                    return this.columnIDGRP;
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
            public RDTEMPLATERow AddRDTEMPLATERow(string CHARCODE, int CODE, string GUID, string NAME, bool ISUSER, string OWNEREDRPOU) {
                RDTEMPLATERow rowRDTEMPLATERow = ((RDTEMPLATERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CHARCODE,
                        CODE,
                        GUID,
                        NAME,
                        ISUSER,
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
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnGUID = base.Columns["GUID"];
                this.columnNAME = base.Columns["NAME"];
                this.columnISUSER = base.Columns["ISUSER"];
                this.columnOWNEREDRPOU = base.Columns["OWNEREDRPOU"];
                this.columnRTFDOC = base.Columns["RTFDOC"];
                this.columnRTFXSD = base.Columns["RTFXSD"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnRTFPDF = base.Columns["RTFPDF"];
                this.columnPARTCODE = base.Columns["PARTCODE"];
                this.columnORGCODE = base.Columns["ORGCODE"];
                this.columnGB_ACCESS = base.Columns["GB_ACCESS"];
                this.columnARCH_VER = base.Columns["ARCH_VER"];
                this.columnPUBLISHED = base.Columns["PUBLISHED"];
                this.columnMODDATE = base.Columns["MODDATE"];
                this.columnMODUSER = base.Columns["MODUSER"];
                this.columnIDGRP = base.Columns["IDGRP"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnGUID = new global::System.Data.DataColumn("GUID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGUID);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnISUSER = new global::System.Data.DataColumn("ISUSER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISUSER);
                this.columnOWNEREDRPOU = new global::System.Data.DataColumn("OWNEREDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNEREDRPOU);
                this.columnRTFDOC = new global::System.Data.DataColumn("RTFDOC", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRTFDOC);
                this.columnRTFXSD = new global::System.Data.DataColumn("RTFXSD", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRTFXSD);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnRTFPDF = new global::System.Data.DataColumn("RTFPDF", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRTFPDF);
                this.columnPARTCODE = new global::System.Data.DataColumn("PARTCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTCODE);
                this.columnORGCODE = new global::System.Data.DataColumn("ORGCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORGCODE);
                this.columnGB_ACCESS = new global::System.Data.DataColumn("GB_ACCESS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGB_ACCESS);
                this.columnARCH_VER = new global::System.Data.DataColumn("ARCH_VER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARCH_VER);
                this.columnPUBLISHED = new global::System.Data.DataColumn("PUBLISHED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPUBLISHED);
                this.columnMODDATE = new global::System.Data.DataColumn("MODDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODDATE);
                this.columnMODUSER = new global::System.Data.DataColumn("MODUSER", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODUSER);
                this.columnIDGRP = new global::System.Data.DataColumn("IDGRP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDGRP);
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
                RTFTmplDS ds = new RTFTmplDS();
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
        public partial class RDTMPLGRPDataTable : global::System.Data.TypedTableBase<RDTMPLGRPRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnPARENT;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLGRPDataTable() {
                this.TableName = "RDTMPLGRP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTMPLGRPDataTable(global::System.Data.DataTable table) {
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
            protected RDTMPLGRPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn PARENTColumn {
                get {
                    return this.columnPARENT;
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

            public RDTMPLGRPRow this[int index] {
                get {
                    return ((RDTMPLGRPRow)(this.Rows[index]));
                }
            }

            public event RDTMPLGRPRowChangeEventHandler RDTMPLGRPRowChanging;

            public event RDTMPLGRPRowChangeEventHandler RDTMPLGRPRowChanged;

            public event RDTMPLGRPRowChangeEventHandler RDTMPLGRPRowDeleting;

            public event RDTMPLGRPRowChangeEventHandler RDTMPLGRPRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDTMPLGRPRow(RDTMPLGRPRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLGRPRow AddRDTMPLGRPRow(int CODE, string PARENT, string NAME) {
                RDTMPLGRPRow rowRDTMPLGRPRow = ((RDTMPLGRPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        PARENT,
                        NAME};
                rowRDTMPLGRPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDTMPLGRPRow);
                return rowRDTMPLGRPRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDTMPLGRPDataTable cln = ((RDTMPLGRPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDTMPLGRPDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnPARENT = base.Columns["PARENT"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnPARENT = new global::System.Data.DataColumn("PARENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARENT);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                // the group's depth, owner's EDRPOU and firm, which the groups' dialog filters and reads by name
                base.Columns.Add(new global::System.Data.DataColumn("LVL", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("EDRPOU", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLGRPRow NewRDTMPLGRPRow() {
                return ((RDTMPLGRPRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDTMPLGRPRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDTMPLGRPRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDTMPLGRPRowChanged != null)) {
                    this.RDTMPLGRPRowChanged(this, new RDTMPLGRPRowChangeEvent(((RDTMPLGRPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDTMPLGRPRowChanging != null)) {
                    this.RDTMPLGRPRowChanging(this, new RDTMPLGRPRowChangeEvent(((RDTMPLGRPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDTMPLGRPRowDeleted != null)) {
                    this.RDTMPLGRPRowDeleted(this, new RDTMPLGRPRowChangeEvent(((RDTMPLGRPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDTMPLGRPRowDeleting != null)) {
                    this.RDTMPLGRPRowDeleting(this, new RDTMPLGRPRowChangeEvent(((RDTMPLGRPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDTMPLGRPRow(RDTMPLGRPRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "RDTMPLGRPDataTable";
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
        public partial class RDTMPLLINKSDataTable : global::System.Data.TypedTableBase<RDTMPLLINKSRow> {

            private global::System.Data.DataColumn columnDSTTMPLCODE;

            private global::System.Data.DataColumn columnSRCTMPLCODE;

            private global::System.Data.DataColumn columnISUSER;

            private global::System.Data.DataColumn columnUSERID;

            private global::System.Data.DataColumn columnCRTDATE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLLINKSDataTable() {
                this.TableName = "RDTMPLLINKS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTMPLLINKSDataTable(global::System.Data.DataTable table) {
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
            protected RDTMPLLINKSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn DSTTMPLCODEColumn {
                get {
                    return this.columnDSTTMPLCODE;
                }
            }

            public global::System.Data.DataColumn SRCTMPLCODEColumn {
                get {
                    return this.columnSRCTMPLCODE;
                }
            }

            public global::System.Data.DataColumn ISUSERColumn {
                get {
                    return this.columnISUSER;
                }
            }

            public global::System.Data.DataColumn USERIDColumn {
                get {
                    return this.columnUSERID;
                }
            }

            public global::System.Data.DataColumn CRTDATEColumn {
                get {
                    return this.columnCRTDATE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDTMPLLINKSRow this[int index] {
                get {
                    return ((RDTMPLLINKSRow)(this.Rows[index]));
                }
            }

            public event RDTMPLLINKSRowChangeEventHandler RDTMPLLINKSRowChanging;

            public event RDTMPLLINKSRowChangeEventHandler RDTMPLLINKSRowChanged;

            public event RDTMPLLINKSRowChangeEventHandler RDTMPLLINKSRowDeleting;

            public event RDTMPLLINKSRowChangeEventHandler RDTMPLLINKSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDTMPLLINKSRow(RDTMPLLINKSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLLINKSRow AddRDTMPLLINKSRow(long SRCTMPLCODE, int USERID, global::System.DateTime CRTDATE, long DSTTMPLCODE, bool ISUSER) {
                RDTMPLLINKSRow rowRDTMPLLINKSRow = ((RDTMPLLINKSRow)(this.NewRow()));
                rowRDTMPLLINKSRow.SRCTMPLCODE = SRCTMPLCODE;
                rowRDTMPLLINKSRow.USERID = USERID;
                rowRDTMPLLINKSRow.CRTDATE = CRTDATE;
                rowRDTMPLLINKSRow.DSTTMPLCODE = DSTTMPLCODE;
                rowRDTMPLLINKSRow.ISUSER = ISUSER;
                this.Rows.Add(rowRDTMPLLINKSRow);
                return rowRDTMPLLINKSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDTMPLLINKSDataTable cln = ((RDTMPLLINKSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDTMPLLINKSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDSTTMPLCODE = base.Columns["DSTTMPLCODE"];
                this.columnSRCTMPLCODE = base.Columns["SRCTMPLCODE"];
                this.columnISUSER = base.Columns["ISUSER"];
                this.columnUSERID = base.Columns["USERID"];
                this.columnCRTDATE = base.Columns["CRTDATE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDSTTMPLCODE = new global::System.Data.DataColumn("DSTTMPLCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDSTTMPLCODE);
                this.columnSRCTMPLCODE = new global::System.Data.DataColumn("SRCTMPLCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSRCTMPLCODE);
                this.columnISUSER = new global::System.Data.DataColumn("ISUSER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISUSER);
                this.columnUSERID = new global::System.Data.DataColumn("USERID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSERID);
                this.columnCRTDATE = new global::System.Data.DataColumn("CRTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTDATE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLLINKSRow NewRDTMPLLINKSRow() {
                return ((RDTMPLLINKSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDTMPLLINKSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDTMPLLINKSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDTMPLLINKSRowChanged != null)) {
                    this.RDTMPLLINKSRowChanged(this, new RDTMPLLINKSRowChangeEvent(((RDTMPLLINKSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDTMPLLINKSRowChanging != null)) {
                    this.RDTMPLLINKSRowChanging(this, new RDTMPLLINKSRowChangeEvent(((RDTMPLLINKSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDTMPLLINKSRowDeleted != null)) {
                    this.RDTMPLLINKSRowDeleted(this, new RDTMPLLINKSRowChangeEvent(((RDTMPLLINKSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDTMPLLINKSRowDeleting != null)) {
                    this.RDTMPLLINKSRowDeleting(this, new RDTMPLLINKSRowChangeEvent(((RDTMPLLINKSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDTMPLLINKSRow(RDTMPLLINKSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "RDTMPLLINKSDataTable";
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
        public partial class RDTMPLOPDOCTYPESREFDataTable : global::System.Data.TypedTableBase<RDTMPLOPDOCTYPESREFRow> {

            private global::System.Data.DataColumn columnSDOCCODE;

            private global::System.Data.DataColumn columnOPTMPLCODE;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLOPDOCTYPESREFDataTable() {
                this.TableName = "RDTMPLOPDOCTYPESREF";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTMPLOPDOCTYPESREFDataTable(global::System.Data.DataTable table) {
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
            protected RDTMPLOPDOCTYPESREFDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn SDOCCODEColumn {
                get {
                    return this.columnSDOCCODE;
                }
            }

            public global::System.Data.DataColumn OPTMPLCODEColumn {
                get {
                    return this.columnOPTMPLCODE;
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

            public RDTMPLOPDOCTYPESREFRow this[int index] {
                get {
                    return ((RDTMPLOPDOCTYPESREFRow)(this.Rows[index]));
                }
            }

            public event RDTMPLOPDOCTYPESREFRowChangeEventHandler RDTMPLOPDOCTYPESREFRowChanging;

            public event RDTMPLOPDOCTYPESREFRowChangeEventHandler RDTMPLOPDOCTYPESREFRowChanged;

            public event RDTMPLOPDOCTYPESREFRowChangeEventHandler RDTMPLOPDOCTYPESREFRowDeleting;

            public event RDTMPLOPDOCTYPESREFRowChangeEventHandler RDTMPLOPDOCTYPESREFRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDTMPLOPDOCTYPESREFRow(RDTMPLOPDOCTYPESREFRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLOPDOCTYPESREFRow AddRDTMPLOPDOCTYPESREFRow(int SDOCCODE, RDTMPLOPERATIONSRow parentRDTMPLOPERATIONSRowByFK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF, string NAME) {
                RDTMPLOPDOCTYPESREFRow rowRDTMPLOPDOCTYPESREFRow = ((RDTMPLOPDOCTYPESREFRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        SDOCCODE,
                        null,
                        NAME};
                if ((parentRDTMPLOPERATIONSRowByFK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF != null)) {
                    columnValuesArray[1] = parentRDTMPLOPERATIONSRowByFK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF[0];
                }
                rowRDTMPLOPDOCTYPESREFRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDTMPLOPDOCTYPESREFRow);
                return rowRDTMPLOPDOCTYPESREFRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDTMPLOPDOCTYPESREFDataTable cln = ((RDTMPLOPDOCTYPESREFDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDTMPLOPDOCTYPESREFDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnSDOCCODE = base.Columns["SDOCCODE"];
                this.columnOPTMPLCODE = base.Columns["OPTMPLCODE"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnSDOCCODE = new global::System.Data.DataColumn("SDOCCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCCODE);
                this.columnOPTMPLCODE = new global::System.Data.DataColumn("OPTMPLCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPTMPLCODE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLOPDOCTYPESREFRow NewRDTMPLOPDOCTYPESREFRow() {
                return ((RDTMPLOPDOCTYPESREFRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDTMPLOPDOCTYPESREFRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDTMPLOPDOCTYPESREFRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDTMPLOPDOCTYPESREFRowChanged != null)) {
                    this.RDTMPLOPDOCTYPESREFRowChanged(this, new RDTMPLOPDOCTYPESREFRowChangeEvent(((RDTMPLOPDOCTYPESREFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDTMPLOPDOCTYPESREFRowChanging != null)) {
                    this.RDTMPLOPDOCTYPESREFRowChanging(this, new RDTMPLOPDOCTYPESREFRowChangeEvent(((RDTMPLOPDOCTYPESREFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDTMPLOPDOCTYPESREFRowDeleted != null)) {
                    this.RDTMPLOPDOCTYPESREFRowDeleted(this, new RDTMPLOPDOCTYPESREFRowChangeEvent(((RDTMPLOPDOCTYPESREFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDTMPLOPDOCTYPESREFRowDeleting != null)) {
                    this.RDTMPLOPDOCTYPESREFRowDeleting(this, new RDTMPLOPDOCTYPESREFRowChangeEvent(((RDTMPLOPDOCTYPESREFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDTMPLOPDOCTYPESREFRow(RDTMPLOPDOCTYPESREFRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "RDTMPLOPDOCTYPESREFDataTable";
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
        public partial class RDTMPLOPERATIONSDataTable : global::System.Data.TypedTableBase<RDTMPLOPERATIONSRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPARENT;

            private global::System.Data.DataColumn columnINTERVALTYPE;

            private global::System.Data.DataColumn columnPERINTERVALTYPE;

            private global::System.Data.DataColumn columnREFCODE;

            private global::System.Data.DataColumn columnTYPE;

            private global::System.Data.DataColumn columnDESCRIPTION;

            private global::System.Data.DataColumn columnINOUTTYPE;

            private global::System.Data.DataColumn columnISUSER;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLOPERATIONSDataTable() {
                this.TableName = "RDTMPLOPERATIONS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTMPLOPERATIONSDataTable(global::System.Data.DataTable table) {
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
            protected RDTMPLOPERATIONSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn INTERVALTYPEColumn {
                get {
                    return this.columnINTERVALTYPE;
                }
            }

            public global::System.Data.DataColumn PERINTERVALTYPEColumn {
                get {
                    return this.columnPERINTERVALTYPE;
                }
            }

            public global::System.Data.DataColumn REFCODEColumn {
                get {
                    return this.columnREFCODE;
                }
            }

            public global::System.Data.DataColumn TYPEColumn {
                get {
                    return this.columnTYPE;
                }
            }

            public global::System.Data.DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
                }
            }

            public global::System.Data.DataColumn INOUTTYPEColumn {
                get {
                    return this.columnINOUTTYPE;
                }
            }

            public global::System.Data.DataColumn ISUSERColumn {
                get {
                    return this.columnISUSER;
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

            public RDTMPLOPERATIONSRow this[int index] {
                get {
                    return ((RDTMPLOPERATIONSRow)(this.Rows[index]));
                }
            }

            public event RDTMPLOPERATIONSRowChangeEventHandler RDTMPLOPERATIONSRowChanging;

            public event RDTMPLOPERATIONSRowChangeEventHandler RDTMPLOPERATIONSRowChanged;

            public event RDTMPLOPERATIONSRowChangeEventHandler RDTMPLOPERATIONSRowDeleting;

            public event RDTMPLOPERATIONSRowChangeEventHandler RDTMPLOPERATIONSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDTMPLOPERATIONSRow(RDTMPLOPERATIONSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLOPERATIONSRow AddRDTMPLOPERATIONSRow(long CODE, long IDPARENT, int INTERVALTYPE, short PERINTERVALTYPE, long REFCODE, short TYPE, string DESCRIPTION, string INOUTTYPE, short ISUSER, string NAME) {
                RDTMPLOPERATIONSRow rowRDTMPLOPERATIONSRow = ((RDTMPLOPERATIONSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDPARENT,
                        INTERVALTYPE,
                        PERINTERVALTYPE,
                        REFCODE,
                        TYPE,
                        DESCRIPTION,
                        INOUTTYPE,
                        ISUSER,
                        NAME};
                rowRDTMPLOPERATIONSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDTMPLOPERATIONSRow);
                return rowRDTMPLOPERATIONSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDTMPLOPERATIONSDataTable cln = ((RDTMPLOPERATIONSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDTMPLOPERATIONSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPARENT = base.Columns["IDPARENT"];
                this.columnINTERVALTYPE = base.Columns["INTERVALTYPE"];
                this.columnPERINTERVALTYPE = base.Columns["PERINTERVALTYPE"];
                this.columnREFCODE = base.Columns["REFCODE"];
                this.columnTYPE = base.Columns["TYPE"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
                this.columnINOUTTYPE = base.Columns["INOUTTYPE"];
                this.columnISUSER = base.Columns["ISUSER"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPARENT = new global::System.Data.DataColumn("IDPARENT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARENT);
                this.columnINTERVALTYPE = new global::System.Data.DataColumn("INTERVALTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINTERVALTYPE);
                this.columnPERINTERVALTYPE = new global::System.Data.DataColumn("PERINTERVALTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERINTERVALTYPE);
                this.columnREFCODE = new global::System.Data.DataColumn("REFCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREFCODE);
                this.columnTYPE = new global::System.Data.DataColumn("TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTYPE);
                this.columnDESCRIPTION = new global::System.Data.DataColumn("DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
                this.columnINOUTTYPE = new global::System.Data.DataColumn("INOUTTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINOUTTYPE);
                this.columnISUSER = new global::System.Data.DataColumn("ISUSER", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISUSER);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLOPERATIONSRow NewRDTMPLOPERATIONSRow() {
                return ((RDTMPLOPERATIONSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDTMPLOPERATIONSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDTMPLOPERATIONSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDTMPLOPERATIONSRowChanged != null)) {
                    this.RDTMPLOPERATIONSRowChanged(this, new RDTMPLOPERATIONSRowChangeEvent(((RDTMPLOPERATIONSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDTMPLOPERATIONSRowChanging != null)) {
                    this.RDTMPLOPERATIONSRowChanging(this, new RDTMPLOPERATIONSRowChangeEvent(((RDTMPLOPERATIONSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDTMPLOPERATIONSRowDeleted != null)) {
                    this.RDTMPLOPERATIONSRowDeleted(this, new RDTMPLOPERATIONSRowChangeEvent(((RDTMPLOPERATIONSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDTMPLOPERATIONSRowDeleting != null)) {
                    this.RDTMPLOPERATIONSRowDeleting(this, new RDTMPLOPERATIONSRowChangeEvent(((RDTMPLOPERATIONSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDTMPLOPERATIONSRow(RDTMPLOPERATIONSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "RDTMPLOPERATIONSDataTable";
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
        public partial class RDNoteDataTable : global::System.Data.TypedTableBase<RDNoteRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDNoteDataTable() {
                this.TableName = "RDNote";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDNoteDataTable(global::System.Data.DataTable table) {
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
            protected RDNoteDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDNoteRow this[int index] {
                get {
                    return ((RDNoteRow)(this.Rows[index]));
                }
            }

            public event RDNoteRowChangeEventHandler RDNoteRowChanging;

            public event RDNoteRowChangeEventHandler RDNoteRowChanged;

            public event RDNoteRowChangeEventHandler RDNoteRowDeleting;

            public event RDNoteRowChangeEventHandler RDNoteRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDNoteRow(RDNoteRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDNoteRow AddRDNoteRow() {
                RDNoteRow rowRDNoteRow = ((RDNoteRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowRDNoteRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDNoteRow);
                return rowRDNoteRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDNoteDataTable cln = ((RDNoteDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDNoteDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDNoteRow NewRDNoteRow() {
                return ((RDNoteRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDNoteRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDNoteRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDNoteRowChanged != null)) {
                    this.RDNoteRowChanged(this, new RDNoteRowChangeEvent(((RDNoteRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDNoteRowChanging != null)) {
                    this.RDNoteRowChanging(this, new RDNoteRowChangeEvent(((RDNoteRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDNoteRowDeleted != null)) {
                    this.RDNoteRowDeleted(this, new RDNoteRowChangeEvent(((RDNoteRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDNoteRowDeleting != null)) {
                    this.RDNoteRowDeleting(this, new RDNoteRowChangeEvent(((RDNoteRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDNoteRow(RDNoteRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "RDNoteDataTable";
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
        public partial class RDTEMPLATERSTDataTable : global::System.Data.TypedTableBase<RDTEMPLATERSTRow> {

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnGB_ACCESS;

            private global::System.Data.DataColumn columnGRPCODE;

            private global::System.Data.DataColumn columnGRPPARENT;
            private global::System.Data.DataColumn columnMODDATE;

            private global::System.Data.DataColumn columnGUID;

            private global::System.Data.DataColumn columnISUSER;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnOWNEREDRPOU;

            private global::System.Data.DataColumn columnPARTCODE;

            private global::System.Data.DataColumn columnPUBLISHED;

            private global::System.Data.DataColumn columnSDOCTYPE;

            private global::System.Data.DataColumn columnTMPLCODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTEMPLATERSTDataTable() {
                this.TableName = "RDTEMPLATERST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTEMPLATERSTDataTable(global::System.Data.DataTable table) {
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
            protected RDTEMPLATERSTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn GB_ACCESSColumn {
                get {
                    return this.columnGB_ACCESS;
                }
            }

            public global::System.Data.DataColumn GRPCODEColumn {
                get {
                    return this.columnGRPCODE;
                }
            }

            public global::System.Data.DataColumn GRPPARENTColumn {
                get {
                    return this.columnGRPPARENT;
                }
            }

            public global::System.Data.DataColumn GUIDColumn {
                get {
                    return this.columnGUID;
                }
            }

            public global::System.Data.DataColumn ISUSERColumn {
                get {
                    return this.columnISUSER;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn OWNEREDRPOUColumn {
                get {
                    return this.columnOWNEREDRPOU;
                }
            }

            public global::System.Data.DataColumn PARTCODEColumn {
                get {
                    return this.columnPARTCODE;
                }
            }

            public global::System.Data.DataColumn PUBLISHEDColumn {
                get {
                    return this.columnPUBLISHED;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
                }
            }

            public global::System.Data.DataColumn TMPLCODEColumn {
                get {
                    return this.columnTMPLCODE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDTEMPLATERSTRow this[int index] {
                get {
                    return ((RDTEMPLATERSTRow)(this.Rows[index]));
                }
            }

            public event RDTEMPLATERSTRowChangeEventHandler RDTEMPLATERSTRowChanging;

            public event RDTEMPLATERSTRowChangeEventHandler RDTEMPLATERSTRowChanged;

            public event RDTEMPLATERSTRowChangeEventHandler RDTEMPLATERSTRowDeleting;

            public event RDTEMPLATERSTRowChangeEventHandler RDTEMPLATERSTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDTEMPLATERSTRow(RDTEMPLATERSTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTEMPLATERSTRow AddRDTEMPLATERSTRow(string CHARCODE, short GB_ACCESS, int GRPCODE, int GRPPARENT, string GUID, bool ISUSER, string NAME, string OWNEREDRPOU, int PARTCODE, int PUBLISHED, short SDOCTYPE, int TMPLCODE) {
                RDTEMPLATERSTRow rowRDTEMPLATERSTRow = ((RDTEMPLATERSTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CHARCODE,
                        GB_ACCESS,
                        GRPCODE,
                        GRPPARENT,
                        GUID,
                        ISUSER,
                        NAME,
                        OWNEREDRPOU,
                        PARTCODE,
                        PUBLISHED,
                        SDOCTYPE,
                        TMPLCODE};
                rowRDTEMPLATERSTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDTEMPLATERSTRow);
                return rowRDTEMPLATERSTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDTEMPLATERSTDataTable cln = ((RDTEMPLATERSTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDTEMPLATERSTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnGB_ACCESS = base.Columns["GB_ACCESS"];
                this.columnGRPCODE = base.Columns["GRPCODE"];
                this.columnGRPPARENT = base.Columns["GRPPARENT"];
                this.columnMODDATE = base.Columns["MODDATE"];
                this.columnGUID = base.Columns["GUID"];
                this.columnISUSER = base.Columns["ISUSER"];
                this.columnNAME = base.Columns["NAME"];
                this.columnOWNEREDRPOU = base.Columns["OWNEREDRPOU"];
                this.columnPARTCODE = base.Columns["PARTCODE"];
                this.columnPUBLISHED = base.Columns["PUBLISHED"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnTMPLCODE = base.Columns["TMPLCODE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnGB_ACCESS = new global::System.Data.DataColumn("GB_ACCESS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGB_ACCESS);
                this.columnGRPCODE = new global::System.Data.DataColumn("GRPCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRPCODE);
                this.columnGRPPARENT = new global::System.Data.DataColumn("GRPPARENT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRPPARENT);
                this.columnGUID = new global::System.Data.DataColumn("GUID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGUID);
                this.columnISUSER = new global::System.Data.DataColumn("ISUSER", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISUSER);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnOWNEREDRPOU = new global::System.Data.DataColumn("OWNEREDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNEREDRPOU);
                this.columnPARTCODE = new global::System.Data.DataColumn("PARTCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPARTCODE);
                this.columnPUBLISHED = new global::System.Data.DataColumn("PUBLISHED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPUBLISHED);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnTMPLCODE = new global::System.Data.DataColumn("TMPLCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTMPLCODE);
                // the templates' list shows when each template was last changed (UCRtfDocTemplate's MODDATE column)
                this.columnMODDATE = new global::System.Data.DataColumn("MODDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODDATE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTEMPLATERSTRow NewRDTEMPLATERSTRow() {
                return ((RDTEMPLATERSTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDTEMPLATERSTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDTEMPLATERSTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDTEMPLATERSTRowChanged != null)) {
                    this.RDTEMPLATERSTRowChanged(this, new RDTEMPLATERSTRowChangeEvent(((RDTEMPLATERSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDTEMPLATERSTRowChanging != null)) {
                    this.RDTEMPLATERSTRowChanging(this, new RDTEMPLATERSTRowChangeEvent(((RDTEMPLATERSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDTEMPLATERSTRowDeleted != null)) {
                    this.RDTEMPLATERSTRowDeleted(this, new RDTEMPLATERSTRowChangeEvent(((RDTEMPLATERSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDTEMPLATERSTRowDeleting != null)) {
                    this.RDTEMPLATERSTRowDeleting(this, new RDTEMPLATERSTRowChangeEvent(((RDTEMPLATERSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDTEMPLATERSTRow(RDTEMPLATERSTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RTFTmplDS ds = new RTFTmplDS();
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
                attribute2.FixedValue = "RDTEMPLATERSTDataTable";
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
        public partial class HBSDOCRow : global::System.Data.DataRow {

            private HBSDOCDataTable tableHBSDOC;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBSDOCRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableHBSDOC = ((HBSDOCDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableHBSDOC.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'HBSDOC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBSDOC.CODEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableHBSDOC.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'HBSDOC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBSDOC.NAMEColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tableHBSDOC.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'HBSDOC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBSDOC.NUMColumn] = value;
                }
            }

            public bool CHECKED {
                get {
                    try {
                        return ((bool)(this[this.tableHBSDOC.CHECKEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECKED\' в таблице \'HBSDOC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBSDOC.CHECKEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableHBSDOC.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableHBSDOC.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableHBSDOC.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableHBSDOC.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableHBSDOC.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableHBSDOC.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKEDNull() {
                return this.IsNull(this.tableHBSDOC.CHECKEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKEDNull() {
                this[this.tableHBSDOC.CHECKEDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDAppointmentRow : global::System.Data.DataRow {

            private RDAppointmentDataTable tableRDAppointment;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDAppointmentRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDAppointment = ((RDAppointmentDataTable)(this.Table));
            }

            public string DOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDAppointment.DOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNAME\' в таблице \'RDAppointment\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAppointment.DOCNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNAMENull() {
                return this.IsNull(this.tableRDAppointment.DOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNAMENull() {
                this[this.tableRDAppointment.DOCNAMEColumn] = global::System.Convert.DBNull;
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

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableRDCARD.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.CHARCODEColumn] = value;
                }
            }

            public global::System.DateTime DOCDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDCARD.DOCDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCDATE\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.DOCDATEColumn] = value;
                }
            }

            public string GUID {
                get {
                    try {
                        return ((string)(this[this.tableRDCARD.GUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GUID\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.GUIDColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableRDCARD.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.IDORGColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tableRDCARD.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.NUMColumn] = value;
                }
            }

            public string PNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDCARD.PNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PNAME\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.PNAMEColumn] = value;
                }
            }

            public string OUTID {
                get {
                    try {
                        return ((string)(this[this.tableRDCARD.OUTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OUTID\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.OUTIDColumn] = value;
                }
            }

            public string OWNEREDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableRDCARD.OWNEREDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OWNEREDRPOU\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.OWNEREDRPOUColumn] = value;
                }
            }

            public int SIDESIGN {
                get {
                    try {
                        return ((int)(this[this.tableRDCARD.SIDESIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIDESIGN\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.SIDESIGNColumn] = value;
                }
            }
            public int ROUTEPOSITION {
                get {
                    try {
                        return ((int)(this[this.tableRDCARD.ROUTEPOSITIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTEPOSITION\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.ROUTEPOSITIONColumn] = value;
                }
            }

            public int PARTCODE {
                get {
                    try {
                        return ((int)(this[this.tableRDCARD.PARTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTCODE\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.PARTCODEColumn] = value;
                }
            }

            public string PCTPEXCFIO {
                get {
                    try {
                        return ((string)(this[this.tableRDCARD.PCTPEXCFIOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PCTPEXCFIO\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.PCTPEXCFIOColumn] = value;
                }
            }

            public string PSNDEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableRDCARD.PSNDEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PSNDEDRPOU\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.PSNDEDRPOUColumn] = value;
                }
            }

            public int ROUTE {
                get {
                    try {
                        return ((int)(this[this.tableRDCARD.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.ROUTEColumn] = value;
                }
            }

            public short SDOCTYPE {
                get {
                    try {
                        return ((short)(this[this.tableRDCARD.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.SDOCTYPEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableRDCARD.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableRDCARD.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableRDCARD.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCDATENull() {
                return this.IsNull(this.tableRDCARD.DOCDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCDATENull() {
                this[this.tableRDCARD.DOCDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGUIDNull() {
                return this.IsNull(this.tableRDCARD.GUIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGUIDNull() {
                this[this.tableRDCARD.GUIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableRDCARD.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableRDCARD.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableRDCARD.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableRDCARD.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPNAMENull() {
                return this.IsNull(this.tableRDCARD.PNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPNAMENull() {
                this[this.tableRDCARD.PNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOUTIDNull() {
                return this.IsNull(this.tableRDCARD.OUTIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOUTIDNull() {
                this[this.tableRDCARD.OUTIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOWNEREDRPOUNull() {
                return this.IsNull(this.tableRDCARD.OWNEREDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOWNEREDRPOUNull() {
                this[this.tableRDCARD.OWNEREDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIDESIGNNull() {
                return this.IsNull(this.tableRDCARD.SIDESIGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTEPOSITIONNull() {
                return this.IsNull(this.tableRDCARD.ROUTEPOSITIONColumn);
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

            public bool IsCARDCODENull() {
                return this.IsNull(this.tableRDCARD.CARDCODEColumn);
            }

            public void SetCARDCODENull() {
                this[this.tableRDCARD.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            public byte[] DATA {
                get {
                    try {
                        return ((byte[])(this[this.tableRDCARD.DATAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATA\' в таблице \'RDCARD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARD.DATAColumn] = value;
                }
            }

            public bool IsDATANull() {
                return this.IsNull(this.tableRDCARD.DATAColumn);
            }

            public void SetDATANull() {
                this[this.tableRDCARD.DATAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIDESIGNNull() {
                this[this.tableRDCARD.SIDESIGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTCODENull() {
                return this.IsNull(this.tableRDCARD.PARTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTCODENull() {
                this[this.tableRDCARD.PARTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPCTPEXCFIONull() {
                return this.IsNull(this.tableRDCARD.PCTPEXCFIOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPCTPEXCFIONull() {
                this[this.tableRDCARD.PCTPEXCFIOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPSNDEDRPOUNull() {
                return this.IsNull(this.tableRDCARD.PSNDEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPSNDEDRPOUNull() {
                this[this.tableRDCARD.PSNDEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableRDCARD.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableRDCARD.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableRDCARD.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableRDCARD.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableRDCARD.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableRDCARD.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDCARDLINKSRow : global::System.Data.DataRow {

            private RDCARDLINKSDataTable tableRDCARDLINKS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDCARDLINKSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDCARDLINKS = ((RDCARDLINKSDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableRDCARDLINKS.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDCARDLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARDLINKS.CODEColumn] = value;
                }
            }

            public long SRCCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDCARDLINKS.SRCCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SRCCODE\' в таблице \'RDCARDLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARDLINKS.SRCCODEColumn] = value;
                }
            }

            public string RNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDCARDLINKS.RNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RNAME\' в таблице \'RDCARDLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARDLINKS.RNAMEColumn] = value;
                }
            }

            public int RTYPE {
                get {
                    try {
                        return ((int)(this[this.tableRDCARDLINKS.RTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RTYPE\' в таблице \'RDCARDLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARDLINKS.RTYPEColumn] = value;
                }
            }

            public int USERID {
                get {
                    try {
                        return ((int)(this[this.tableRDCARDLINKS.USERIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USERID\' в таблице \'RDCARDLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARDLINKS.USERIDColumn] = value;
                }
            }

            public global::System.DateTime CRTDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDCARDLINKS.CRTDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRTDATE\' в таблице \'RDCARDLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARDLINKS.CRTDATEColumn] = value;
                }
            }

            public string RDESC {
                get {
                    try {
                        return ((string)(this[this.tableRDCARDLINKS.RDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RDESC\' в таблице \'RDCARDLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARDLINKS.RDESCColumn] = value;
                }
            }

            public byte[] RDATA {
                get {
                    try {
                        return ((byte[])(this[this.tableRDCARDLINKS.RDATAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RDATA\' в таблице \'RDCARDLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARDLINKS.RDATAColumn] = value;
                }
            }

            public long DSTCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDCARDLINKS.DSTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DSTCODE\' в таблице \'RDCARDLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDCARDLINKS.DSTCODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDCARDLINKS.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDCARDLINKS.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSRCCODENull() {
                return this.IsNull(this.tableRDCARDLINKS.SRCCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSRCCODENull() {
                this[this.tableRDCARDLINKS.SRCCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRNAMENull() {
                return this.IsNull(this.tableRDCARDLINKS.RNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRNAMENull() {
                this[this.tableRDCARDLINKS.RNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRTYPENull() {
                return this.IsNull(this.tableRDCARDLINKS.RTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRTYPENull() {
                this[this.tableRDCARDLINKS.RTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSERIDNull() {
                return this.IsNull(this.tableRDCARDLINKS.USERIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSERIDNull() {
                this[this.tableRDCARDLINKS.USERIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCRTDATENull() {
                return this.IsNull(this.tableRDCARDLINKS.CRTDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCRTDATENull() {
                this[this.tableRDCARDLINKS.CRTDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRDESCNull() {
                return this.IsNull(this.tableRDCARDLINKS.RDESCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRDESCNull() {
                this[this.tableRDCARDLINKS.RDESCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRDATANull() {
                return this.IsNull(this.tableRDCARDLINKS.RDATAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRDATANull() {
                this[this.tableRDCARDLINKS.RDATAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDSTCODENull() {
                return this.IsNull(this.tableRDCARDLINKS.DSTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDSTCODENull() {
                this[this.tableRDCARDLINKS.DSTCODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDIMAGERow : global::System.Data.DataRow {

            private RDIMAGEDataTable tableRDIMAGE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDIMAGERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDIMAGE = ((RDIMAGEDataTable)(this.Table));
            }

            public int CARDCODE {
                get {
                    try {
                        return ((int)(this[this.tableRDIMAGE.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'RDIMAGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDIMAGE.CARDCODEColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableRDIMAGE.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDIMAGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDIMAGE.CODEColumn] = value;
                }
            }

            public string DRFO {
                get {
                    try {
                        return ((string)(this[this.tableRDIMAGE.DRFOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DRFO\' в таблице \'RDIMAGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDIMAGE.DRFOColumn] = value;
                }
            }

            public byte[] IMGDATA {
                get {
                    try {
                        return ((byte[])(this[this.tableRDIMAGE.IMGDATAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IMGDATA\' в таблице \'RDIMAGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDIMAGE.IMGDATAColumn] = value;
                }
            }

            public int SIDE {
                get {
                    try {
                        return ((int)(this[this.tableRDIMAGE.SIDEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIDE\' в таблице \'RDIMAGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDIMAGE.SIDEColumn] = value;
                }
            }

            public int SIGNSTATE {
                get {
                    try {
                        return ((int)(this[this.tableRDIMAGE.SIGNSTATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNSTATE\' в таблице \'RDIMAGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDIMAGE.SIGNSTATEColumn] = value;
                }
            }

            public int ROUTE {
                get {
                    try {
                        return ((int)(this[this.tableRDIMAGE.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'RDIMAGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDIMAGE.ROUTEColumn] = value;
                }
            }

            public string SIGNERNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDIMAGE.SIGNERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNERNAME\' в таблице \'RDIMAGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDIMAGE.SIGNERNAMEColumn] = value;
                }
            }

            public string SIGNERPOSNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDIMAGE.SIGNERPOSNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNERPOSNAME\' в таблице \'RDIMAGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDIMAGE.SIGNERPOSNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableRDIMAGE.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableRDIMAGE.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDIMAGE.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDIMAGE.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDRFONull() {
                return this.IsNull(this.tableRDIMAGE.DRFOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDRFONull() {
                this[this.tableRDIMAGE.DRFOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIMGDATANull() {
                return this.IsNull(this.tableRDIMAGE.IMGDATAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIMGDATANull() {
                this[this.tableRDIMAGE.IMGDATAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIDENull() {
                return this.IsNull(this.tableRDIMAGE.SIDEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIDENull() {
                this[this.tableRDIMAGE.SIDEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNSTATENull() {
                return this.IsNull(this.tableRDIMAGE.SIGNSTATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNSTATENull() {
                this[this.tableRDIMAGE.SIGNSTATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableRDIMAGE.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableRDIMAGE.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNERNAMENull() {
                return this.IsNull(this.tableRDIMAGE.SIGNERNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNERNAMENull() {
                this[this.tableRDIMAGE.SIGNERNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNERPOSNAMENull() {
                return this.IsNull(this.tableRDIMAGE.SIGNERPOSNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNERPOSNAMENull() {
                this[this.tableRDIMAGE.SIGNERPOSNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDOPERSRow : global::System.Data.DataRow {

            private RDOPERSDataTable tableRDOPERS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDOPERSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDOPERS = ((RDOPERSDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableRDOPERS.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.CODEColumn] = value;
                }
            }

            public global::System.DateTime DATEBEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDOPERS.DATEBEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEBEG\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.DATEBEGColumn] = value;
                }
            }

            public global::System.Guid DOCID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableRDOPERS.DOCIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCID\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.DOCIDColumn] = value;
                }
            }

            public long IDPARENT {
                get {
                    try {
                        return ((long)(this[this.tableRDOPERS.IDPARENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARENT\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.IDPARENTColumn] = value;
                }
            }

            public short PERINTERVALTYPE {
                get {
                    try {
                        return ((short)(this[this.tableRDOPERS.PERINTERVALTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERINTERVALTYPE\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.PERINTERVALTYPEColumn] = value;
                }
            }

            public long RDCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDOPERS.RDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RDCODE\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.RDCODEColumn] = value;
                }
            }

            public short STT {
                get {
                    try {
                        return ((short)(this[this.tableRDOPERS.STTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STT\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.STTColumn] = value;
                }
            }

            public global::System.DateTime DATEDAY {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDOPERS.DATEDAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEDAY\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.DATEDAYColumn] = value;
                }
            }

            public global::System.DateTime DATEEND {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDOPERS.DATEENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEEND\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.DATEENDColumn] = value;
                }
            }

            public string DESCRIPTION {
                get {
                    try {
                        return ((string)(this[this.tableRDOPERS.DESCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DESCRIPTION\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.DESCRIPTIONColumn] = value;
                }
            }

            public string INRVALDAY {
                get {
                    try {
                        return ((string)(this[this.tableRDOPERS.INRVALDAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INRVALDAY\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.INRVALDAYColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableRDOPERS.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.NAMEColumn] = value;
                }
            }

            public decimal OPSUM {
                get {
                    try {
                        return ((decimal)(this[this.tableRDOPERS.OPSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OPSUM\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.OPSUMColumn] = value;
                }
            }

            public string PEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableRDOPERS.PEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PEDRPOU\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.PEDRPOUColumn] = value;
                }
            }

            public string PNAME {
                get {
                    try {
                        return ((string)(this[this.tableRDOPERS.PNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PNAME\' в таблице \'RDOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDOPERS.PNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDOPERS.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDOPERS.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEBEGNull() {
                return this.IsNull(this.tableRDOPERS.DATEBEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEBEGNull() {
                this[this.tableRDOPERS.DATEBEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCIDNull() {
                return this.IsNull(this.tableRDOPERS.DOCIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCIDNull() {
                this[this.tableRDOPERS.DOCIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARENTNull() {
                return this.IsNull(this.tableRDOPERS.IDPARENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARENTNull() {
                this[this.tableRDOPERS.IDPARENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERINTERVALTYPENull() {
                return this.IsNull(this.tableRDOPERS.PERINTERVALTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERINTERVALTYPENull() {
                this[this.tableRDOPERS.PERINTERVALTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRDCODENull() {
                return this.IsNull(this.tableRDOPERS.RDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRDCODENull() {
                this[this.tableRDOPERS.RDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTTNull() {
                return this.IsNull(this.tableRDOPERS.STTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTTNull() {
                this[this.tableRDOPERS.STTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEDAYNull() {
                return this.IsNull(this.tableRDOPERS.DATEDAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEDAYNull() {
                this[this.tableRDOPERS.DATEDAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEENDNull() {
                return this.IsNull(this.tableRDOPERS.DATEENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEENDNull() {
                this[this.tableRDOPERS.DATEENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDESCRIPTIONNull() {
                return this.IsNull(this.tableRDOPERS.DESCRIPTIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDESCRIPTIONNull() {
                this[this.tableRDOPERS.DESCRIPTIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINRVALDAYNull() {
                return this.IsNull(this.tableRDOPERS.INRVALDAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINRVALDAYNull() {
                this[this.tableRDOPERS.INRVALDAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableRDOPERS.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableRDOPERS.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOPSUMNull() {
                return this.IsNull(this.tableRDOPERS.OPSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOPSUMNull() {
                this[this.tableRDOPERS.OPSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPEDRPOUNull() {
                return this.IsNull(this.tableRDOPERS.PEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPEDRPOUNull() {
                this[this.tableRDOPERS.PEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPNAMENull() {
                return this.IsNull(this.tableRDOPERS.PNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPNAMENull() {
                this[this.tableRDOPERS.PNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDOPEVENTSRow : global::System.Data.DataRow {

            private RDOPEVENTSDataTable tableRDOPEVENTS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDOPEVENTSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDOPEVENTS = ((RDOPEVENTSDataTable)(this.Table));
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

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATE.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.CODEColumn] = value;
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
            public bool IsOWNEREDRPOUNull() {
                return this.IsNull(this.tableRDTEMPLATE.OWNEREDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOWNEREDRPOUNull() {
                this[this.tableRDTEMPLATE.OWNEREDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RTFDOC {
                get {
                    try {
                        return ((byte[])(this[this.tableRDTEMPLATE.RTFDOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RTFDOC\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.RTFDOCColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRTFDOCNull() {
                return this.IsNull(this.tableRDTEMPLATE.RTFDOCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RTFXSD {
                get {
                    try {
                        return ((byte[])(this[this.tableRDTEMPLATE.RTFXSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RTFXSD\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.RTFXSDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRTFXSDNull() {
                return this.IsNull(this.tableRDTEMPLATE.RTFXSDColumn);
            }

            public short SDOCTYPE {
                get {
                    try {
                        return ((short)(this[this.tableRDTEMPLATE.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.SDOCTYPEColumn] = value;
                }
            }

            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableRDTEMPLATE.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] RTFPDF {
                get {
                    try {
                        return ((byte[])(this[this.tableRDTEMPLATE.RTFPDFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RTFPDF\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.RTFPDFColumn] = value;
                }
            }

            public int PARTCODE {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATE.PARTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTCODE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.PARTCODEColumn] = value;
                }
            }

            public bool IsPARTCODENull() {
                return this.IsNull(this.tableRDTEMPLATE.PARTCODEColumn);
            }

            public void SetPARTCODENull() {
                this[this.tableRDTEMPLATE.PARTCODEColumn] = global::System.Convert.DBNull;
            }

            public int ORGCODE {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATE.ORGCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORGCODE\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.ORGCODEColumn] = value;
                }
            }

            public bool IsORGCODENull() {
                return this.IsNull(this.tableRDTEMPLATE.ORGCODEColumn);
            }

            public void SetORGCODENull() {
                this[this.tableRDTEMPLATE.ORGCODEColumn] = global::System.Convert.DBNull;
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

            public bool IsMODDATENull() {
                return this.IsNull(this.tableRDTEMPLATE.MODDATEColumn);
            }

            public void SetMODDATENull() {
                this[this.tableRDTEMPLATE.MODDATEColumn] = global::System.Convert.DBNull;
            }

            public int MODUSER {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATE.MODUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODUSER\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.MODUSERColumn] = value;
                }
            }

            public bool IsMODUSERNull() {
                return this.IsNull(this.tableRDTEMPLATE.MODUSERColumn);
            }

            public void SetMODUSERNull() {
                this[this.tableRDTEMPLATE.MODUSERColumn] = global::System.Convert.DBNull;
            }

            public int IDGRP {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATE.IDGRPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDGRP\' в таблице \'RDTEMPLATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATE.IDGRPColumn] = value;
                }
            }

            public bool IsIDGRPNull() {
                return this.IsNull(this.tableRDTEMPLATE.IDGRPColumn);
            }

            public void SetIDGRPNull() {
                this[this.tableRDTEMPLATE.IDGRPColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDTMPLGRPRow : global::System.Data.DataRow {

            private RDTMPLGRPDataTable tableRDTMPLGRP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTMPLGRPRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDTMPLGRP = ((RDTMPLGRPDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableRDTMPLGRP.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDTMPLGRP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLGRP.CODEColumn] = value;
                }
            }

            public string PARENT {
                get {
                    try {
                        return ((string)(this[this.tableRDTMPLGRP.PARENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARENT\' в таблице \'RDTMPLGRP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLGRP.PARENTColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableRDTMPLGRP.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'RDTMPLGRP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLGRP.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDTMPLGRP.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDTMPLGRP.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARENTNull() {
                return this.IsNull(this.tableRDTMPLGRP.PARENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARENTNull() {
                this[this.tableRDTMPLGRP.PARENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableRDTMPLGRP.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableRDTMPLGRP.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDTMPLLINKSRow : global::System.Data.DataRow {

            private RDTMPLLINKSDataTable tableRDTMPLLINKS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTMPLLINKSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDTMPLLINKS = ((RDTMPLLINKSDataTable)(this.Table));
            }

            public long DSTTMPLCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDTMPLLINKS.DSTTMPLCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DSTTMPLCODE\' в таблице \'RDTMPLLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLLINKS.DSTTMPLCODEColumn] = value;
                }
            }

            public long SRCTMPLCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDTMPLLINKS.SRCTMPLCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SRCTMPLCODE\' в таблице \'RDTMPLLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLLINKS.SRCTMPLCODEColumn] = value;
                }
            }

            public bool ISUSER {
                get {
                    try {
                        return ((bool)(this[this.tableRDTMPLLINKS.ISUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISUSER\' в таблице \'RDTMPLLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLLINKS.ISUSERColumn] = value;
                }
            }

            public int USERID {
                get {
                    try {
                        return ((int)(this[this.tableRDTMPLLINKS.USERIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USERID\' в таблице \'RDTMPLLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLLINKS.USERIDColumn] = value;
                }
            }

            public global::System.DateTime CRTDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRDTMPLLINKS.CRTDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRTDATE\' в таблице \'RDTMPLLINKS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLLINKS.CRTDATEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDSTTMPLCODENull() {
                return this.IsNull(this.tableRDTMPLLINKS.DSTTMPLCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDSTTMPLCODENull() {
                this[this.tableRDTMPLLINKS.DSTTMPLCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSRCTMPLCODENull() {
                return this.IsNull(this.tableRDTMPLLINKS.SRCTMPLCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSRCTMPLCODENull() {
                this[this.tableRDTMPLLINKS.SRCTMPLCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISUSERNull() {
                return this.IsNull(this.tableRDTMPLLINKS.ISUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISUSERNull() {
                this[this.tableRDTMPLLINKS.ISUSERColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDTMPLOPDOCTYPESREFRow : global::System.Data.DataRow {

            private RDTMPLOPDOCTYPESREFDataTable tableRDTMPLOPDOCTYPESREF;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTMPLOPDOCTYPESREFRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDTMPLOPDOCTYPESREF = ((RDTMPLOPDOCTYPESREFDataTable)(this.Table));
            }

            public int SDOCCODE {
                get {
                    try {
                        return ((int)(this[this.tableRDTMPLOPDOCTYPESREF.SDOCCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCCODE\' в таблице \'RDTMPLOPDOCTYPESREF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPDOCTYPESREF.SDOCCODEColumn] = value;
                }
            }

            public long OPTMPLCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDTMPLOPDOCTYPESREF.OPTMPLCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OPTMPLCODE\' в таблице \'RDTMPLOPDOCTYPESREF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPDOCTYPESREF.OPTMPLCODEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableRDTMPLOPDOCTYPESREF.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'RDTMPLOPDOCTYPESREF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPDOCTYPESREF.NAMEColumn] = value;
                }
            }

            public RDTMPLOPERATIONSRow RDTMPLOPERATIONSRow {
                get {
                    return ((RDTMPLOPERATIONSRow)(this.GetParentRow(this.Table.ParentRelations["FK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCCODENull() {
                return this.IsNull(this.tableRDTMPLOPDOCTYPESREF.SDOCCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCCODENull() {
                this[this.tableRDTMPLOPDOCTYPESREF.SDOCCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOPTMPLCODENull() {
                return this.IsNull(this.tableRDTMPLOPDOCTYPESREF.OPTMPLCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOPTMPLCODENull() {
                this[this.tableRDTMPLOPDOCTYPESREF.OPTMPLCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableRDTMPLOPDOCTYPESREF.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableRDTMPLOPDOCTYPESREF.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDTMPLOPERATIONSRow : global::System.Data.DataRow {

            private RDTMPLOPERATIONSDataTable tableRDTMPLOPERATIONS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTMPLOPERATIONSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDTMPLOPERATIONS = ((RDTMPLOPERATIONSDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableRDTMPLOPERATIONS.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'RDTMPLOPERATIONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPERATIONS.CODEColumn] = value;
                }
            }

            public long IDPARENT {
                get {
                    try {
                        return ((long)(this[this.tableRDTMPLOPERATIONS.IDPARENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARENT\' в таблице \'RDTMPLOPERATIONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPERATIONS.IDPARENTColumn] = value;
                }
            }

            public int INTERVALTYPE {
                get {
                    try {
                        return ((int)(this[this.tableRDTMPLOPERATIONS.INTERVALTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INTERVALTYPE\' в таблице \'RDTMPLOPERATIONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPERATIONS.INTERVALTYPEColumn] = value;
                }
            }

            public short PERINTERVALTYPE {
                get {
                    try {
                        return ((short)(this[this.tableRDTMPLOPERATIONS.PERINTERVALTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERINTERVALTYPE\' в таблице \'RDTMPLOPERATIONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPERATIONS.PERINTERVALTYPEColumn] = value;
                }
            }

            public long REFCODE {
                get {
                    try {
                        return ((long)(this[this.tableRDTMPLOPERATIONS.REFCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REFCODE\' в таблице \'RDTMPLOPERATIONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPERATIONS.REFCODEColumn] = value;
                }
            }

            public short TYPE {
                get {
                    try {
                        return ((short)(this[this.tableRDTMPLOPERATIONS.TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TYPE\' в таблице \'RDTMPLOPERATIONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPERATIONS.TYPEColumn] = value;
                }
            }

            public string DESCRIPTION {
                get {
                    try {
                        return ((string)(this[this.tableRDTMPLOPERATIONS.DESCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DESCRIPTION\' в таблице \'RDTMPLOPERATIONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPERATIONS.DESCRIPTIONColumn] = value;
                }
            }

            public string INOUTTYPE {
                get {
                    try {
                        return ((string)(this[this.tableRDTMPLOPERATIONS.INOUTTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INOUTTYPE\' в таблице \'RDTMPLOPERATIONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPERATIONS.INOUTTYPEColumn] = value;
                }
            }

            public short ISUSER {
                get {
                    try {
                        return ((short)(this[this.tableRDTMPLOPERATIONS.ISUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISUSER\' в таблице \'RDTMPLOPERATIONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPERATIONS.ISUSERColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableRDTMPLOPERATIONS.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'RDTMPLOPERATIONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTMPLOPERATIONS.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableRDTMPLOPERATIONS.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableRDTMPLOPERATIONS.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARENTNull() {
                return this.IsNull(this.tableRDTMPLOPERATIONS.IDPARENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARENTNull() {
                this[this.tableRDTMPLOPERATIONS.IDPARENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINTERVALTYPENull() {
                return this.IsNull(this.tableRDTMPLOPERATIONS.INTERVALTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINTERVALTYPENull() {
                this[this.tableRDTMPLOPERATIONS.INTERVALTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERINTERVALTYPENull() {
                return this.IsNull(this.tableRDTMPLOPERATIONS.PERINTERVALTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERINTERVALTYPENull() {
                this[this.tableRDTMPLOPERATIONS.PERINTERVALTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREFCODENull() {
                return this.IsNull(this.tableRDTMPLOPERATIONS.REFCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREFCODENull() {
                this[this.tableRDTMPLOPERATIONS.REFCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTYPENull() {
                return this.IsNull(this.tableRDTMPLOPERATIONS.TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTYPENull() {
                this[this.tableRDTMPLOPERATIONS.TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDESCRIPTIONNull() {
                return this.IsNull(this.tableRDTMPLOPERATIONS.DESCRIPTIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDESCRIPTIONNull() {
                this[this.tableRDTMPLOPERATIONS.DESCRIPTIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINOUTTYPENull() {
                return this.IsNull(this.tableRDTMPLOPERATIONS.INOUTTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINOUTTYPENull() {
                this[this.tableRDTMPLOPERATIONS.INOUTTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISUSERNull() {
                return this.IsNull(this.tableRDTMPLOPERATIONS.ISUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISUSERNull() {
                this[this.tableRDTMPLOPERATIONS.ISUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableRDTMPLOPERATIONS.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableRDTMPLOPERATIONS.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLOPDOCTYPESREFRow[] GetRDTMPLOPDOCTYPESREFRows() {
                if ((this.Table.ChildRelations["FK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF"] == null)) {
                    return new RDTMPLOPDOCTYPESREFRow[0];
                }
                else {
                    return ((RDTMPLOPDOCTYPESREFRow[])(base.GetChildRows(this.Table.ChildRelations["FK_RDTMPLOPERATIONS_RDTMPLOPDOCTYPESREF"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDNoteRow : global::System.Data.DataRow {

            private RDNoteDataTable tableRDNote;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDNoteRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDNote = ((RDNoteDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDTEMPLATERSTRow : global::System.Data.DataRow {

            private RDTEMPLATERSTDataTable tableRDTEMPLATERST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDTEMPLATERSTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDTEMPLATERST = ((RDTEMPLATERSTDataTable)(this.Table));
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATERST.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.CHARCODEColumn] = value;
                }
            }

            public short GB_ACCESS {
                get {
                    try {
                        return ((short)(this[this.tableRDTEMPLATERST.GB_ACCESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GB_ACCESS\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.GB_ACCESSColumn] = value;
                }
            }

            public int GRPCODE {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATERST.GRPCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRPCODE\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.GRPCODEColumn] = value;
                }
            }

            public int GRPPARENT {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATERST.GRPPARENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRPPARENT\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.GRPPARENTColumn] = value;
                }
            }

            public string GUID {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATERST.GUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GUID\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.GUIDColumn] = value;
                }
            }

            public bool ISUSER {
                get {
                    try {
                        return ((bool)(this[this.tableRDTEMPLATERST.ISUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISUSER\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.ISUSERColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATERST.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.NAMEColumn] = value;
                }
            }

            public string OWNEREDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableRDTEMPLATERST.OWNEREDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OWNEREDRPOU\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.OWNEREDRPOUColumn] = value;
                }
            }

            public int PARTCODE {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATERST.PARTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PARTCODE\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.PARTCODEColumn] = value;
                }
            }

            public int PUBLISHED {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATERST.PUBLISHEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PUBLISHED\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.PUBLISHEDColumn] = value;
                }
            }

            public short SDOCTYPE {
                get {
                    try {
                        return ((short)(this[this.tableRDTEMPLATERST.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.SDOCTYPEColumn] = value;
                }
            }

            public int TMPLCODE {
                get {
                    try {
                        return ((int)(this[this.tableRDTEMPLATERST.TMPLCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TMPLCODE\' в таблице \'RDTEMPLATERST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDTEMPLATERST.TMPLCODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableRDTEMPLATERST.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableRDTEMPLATERST.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGB_ACCESSNull() {
                return this.IsNull(this.tableRDTEMPLATERST.GB_ACCESSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGB_ACCESSNull() {
                this[this.tableRDTEMPLATERST.GB_ACCESSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRPCODENull() {
                return this.IsNull(this.tableRDTEMPLATERST.GRPCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRPCODENull() {
                this[this.tableRDTEMPLATERST.GRPCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRPPARENTNull() {
                return this.IsNull(this.tableRDTEMPLATERST.GRPPARENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRPPARENTNull() {
                this[this.tableRDTEMPLATERST.GRPPARENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGUIDNull() {
                return this.IsNull(this.tableRDTEMPLATERST.GUIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGUIDNull() {
                this[this.tableRDTEMPLATERST.GUIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISUSERNull() {
                return this.IsNull(this.tableRDTEMPLATERST.ISUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISUSERNull() {
                this[this.tableRDTEMPLATERST.ISUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableRDTEMPLATERST.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableRDTEMPLATERST.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOWNEREDRPOUNull() {
                return this.IsNull(this.tableRDTEMPLATERST.OWNEREDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOWNEREDRPOUNull() {
                this[this.tableRDTEMPLATERST.OWNEREDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPARTCODENull() {
                return this.IsNull(this.tableRDTEMPLATERST.PARTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPARTCODENull() {
                this[this.tableRDTEMPLATERST.PARTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPUBLISHEDNull() {
                return this.IsNull(this.tableRDTEMPLATERST.PUBLISHEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPUBLISHEDNull() {
                this[this.tableRDTEMPLATERST.PUBLISHEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableRDTEMPLATERST.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableRDTEMPLATERST.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTMPLCODENull() {
                return this.IsNull(this.tableRDTEMPLATERST.TMPLCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTMPLCODENull() {
                this[this.tableRDTEMPLATERST.TMPLCODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class HBSDOCRowChangeEvent : global::System.EventArgs {

            private HBSDOCRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBSDOCRowChangeEvent(HBSDOCRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBSDOCRow Row {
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
        public class RDAppointmentRowChangeEvent : global::System.EventArgs {

            private RDAppointmentRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDAppointmentRowChangeEvent(RDAppointmentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDAppointmentRow Row {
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
        public class RDCARDLINKSRowChangeEvent : global::System.EventArgs {

            private RDCARDLINKSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDCARDLINKSRowChangeEvent(RDCARDLINKSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDCARDLINKSRow Row {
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
        public class RDIMAGERowChangeEvent : global::System.EventArgs {

            private RDIMAGERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDIMAGERowChangeEvent(RDIMAGERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDIMAGERow Row {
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
        public class RDOPERSRowChangeEvent : global::System.EventArgs {

            private RDOPERSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPERSRowChangeEvent(RDOPERSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDOPERSRow Row {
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
        public class RDOPEVENTSRowChangeEvent : global::System.EventArgs {

            private RDOPEVENTSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDOPEVENTSRowChangeEvent(RDOPEVENTSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDOPEVENTSRow Row {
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
        public class RDTMPLGRPRowChangeEvent : global::System.EventArgs {

            private RDTMPLGRPRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLGRPRowChangeEvent(RDTMPLGRPRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDTMPLGRPRow Row {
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
        public class RDTMPLLINKSRowChangeEvent : global::System.EventArgs {

            private RDTMPLLINKSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLLINKSRowChangeEvent(RDTMPLLINKSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDTMPLLINKSRow Row {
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
        public class RDTMPLOPDOCTYPESREFRowChangeEvent : global::System.EventArgs {

            private RDTMPLOPDOCTYPESREFRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLOPDOCTYPESREFRowChangeEvent(RDTMPLOPDOCTYPESREFRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDTMPLOPDOCTYPESREFRow Row {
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
        public class RDTMPLOPERATIONSRowChangeEvent : global::System.EventArgs {

            private RDTMPLOPERATIONSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTMPLOPERATIONSRowChangeEvent(RDTMPLOPERATIONSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDTMPLOPERATIONSRow Row {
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
        public class RDNoteRowChangeEvent : global::System.EventArgs {

            private RDNoteRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDNoteRowChangeEvent(RDNoteRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDNoteRow Row {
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
        public class RDTEMPLATERSTRowChangeEvent : global::System.EventArgs {

            private RDTEMPLATERSTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDTEMPLATERSTRowChangeEvent(RDTEMPLATERSTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDTEMPLATERSTRow Row {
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
