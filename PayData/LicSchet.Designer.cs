namespace PayData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("LicSchet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class LicSchet : global::System.Data.DataSet {

        private INDPRICESDataTable tableINDPRICES;

        private LICHISTORYDataTable tableLICHISTORY;

        private LICSCHETDataTable tableLICSCHET;

        private ACCOUNTDataTable tableACCOUNT;

        private LICCATCHDataTable tableLICCATCH;

        private LICCATZODataTable tableLICCATZO;

        private LICCHARGEDataTable tableLICCHARGE;

        private LICDEDUCATEDataTable tableLICDEDUCATE;

        private LICFUNDDataTable tableLICFUND;

        private LICPILGIDataTable tableLICPILGI;

        private LICSENIORITYDataTable tableLICSENIORITY;

        private LICSCHETADDRDataTable tableLICSCHETADDR;

        private ADDRNAMEDataTable tableADDRNAME;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public LicSchet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected LicSchet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public INDPRICESDataTable INDPRICES {
            get {
                return this.tableINDPRICES;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LICHISTORYDataTable LICHISTORY {
            get {
                return this.tableLICHISTORY;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LICSCHETDataTable LICSCHET {
            get {
                return this.tableLICSCHET;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ACCOUNTDataTable ACCOUNT {
            get {
                return this.tableACCOUNT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LICCATCHDataTable LICCATCH {
            get {
                return this.tableLICCATCH;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LICCATZODataTable LICCATZO {
            get {
                return this.tableLICCATZO;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LICCHARGEDataTable LICCHARGE {
            get {
                return this.tableLICCHARGE;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LICDEDUCATEDataTable LICDEDUCATE {
            get {
                return this.tableLICDEDUCATE;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LICFUNDDataTable LICFUND {
            get {
                return this.tableLICFUND;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LICPILGIDataTable LICPILGI {
            get {
                return this.tableLICPILGI;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LICSENIORITYDataTable LICSENIORITY {
            get {
                return this.tableLICSENIORITY;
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
            LicSchet cln = ((LicSchet)(base.Clone()));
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
            if ((ds.Tables["ADDRNAME"] != null)) {
                base.Tables.Add(new ADDRNAMEDataTable(ds.Tables["ADDRNAME"]));
            }
            if ((ds.Tables["LICSCHETADDR"] != null)) {
                base.Tables.Add(new LICSCHETADDRDataTable(ds.Tables["LICSCHETADDR"]));
            }
            if ((ds.Tables["INDPRICES"] != null)) {
                base.Tables.Add(new INDPRICESDataTable(ds.Tables["INDPRICES"]));
            }
            if ((ds.Tables["LICHISTORY"] != null)) {
                base.Tables.Add(new LICHISTORYDataTable(ds.Tables["LICHISTORY"]));
            }
            if ((ds.Tables["LICSCHET"] != null)) {
                base.Tables.Add(new LICSCHETDataTable(ds.Tables["LICSCHET"]));
            }
            if ((ds.Tables["ACCOUNT"] != null)) {
                base.Tables.Add(new ACCOUNTDataTable(ds.Tables["ACCOUNT"]));
            }
            if ((ds.Tables["LICCATCH"] != null)) {
                base.Tables.Add(new LICCATCHDataTable(ds.Tables["LICCATCH"]));
            }
            if ((ds.Tables["LICCATZO"] != null)) {
                base.Tables.Add(new LICCATZODataTable(ds.Tables["LICCATZO"]));
            }
            if ((ds.Tables["LICCHARGE"] != null)) {
                base.Tables.Add(new LICCHARGEDataTable(ds.Tables["LICCHARGE"]));
            }
            if ((ds.Tables["LICDEDUCATE"] != null)) {
                base.Tables.Add(new LICDEDUCATEDataTable(ds.Tables["LICDEDUCATE"]));
            }
            if ((ds.Tables["LICFUND"] != null)) {
                base.Tables.Add(new LICFUNDDataTable(ds.Tables["LICFUND"]));
            }
            if ((ds.Tables["LICPILGI"] != null)) {
                base.Tables.Add(new LICPILGIDataTable(ds.Tables["LICPILGI"]));
            }
            if ((ds.Tables["LICSENIORITY"] != null)) {
                base.Tables.Add(new LICSENIORITYDataTable(ds.Tables["LICSENIORITY"]));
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
            this.tableADDRNAME = ((ADDRNAMEDataTable)(base.Tables["ADDRNAME"]));
            if ((initTable == true)) {
                if ((this.tableADDRNAME != null)) {
                    this.tableADDRNAME.InitVars();
                }
            }
            this.tableLICSCHETADDR = ((LICSCHETADDRDataTable)(base.Tables["LICSCHETADDR"]));
            if ((initTable == true)) {
                if ((this.tableLICSCHETADDR != null)) {
                    this.tableLICSCHETADDR.InitVars();
                }
            }
            this.tableINDPRICES = ((INDPRICESDataTable)(base.Tables["INDPRICES"]));
            if ((initTable == true)) {
                if ((this.tableINDPRICES != null)) {
                    this.tableINDPRICES.InitVars();
                }
            }
            this.tableLICHISTORY = ((LICHISTORYDataTable)(base.Tables["LICHISTORY"]));
            if ((initTable == true)) {
                if ((this.tableLICHISTORY != null)) {
                    this.tableLICHISTORY.InitVars();
                }
            }
            this.tableLICSCHET = ((LICSCHETDataTable)(base.Tables["LICSCHET"]));
            if ((initTable == true)) {
                if ((this.tableLICSCHET != null)) {
                    this.tableLICSCHET.InitVars();
                }
            }
            this.tableACCOUNT = ((ACCOUNTDataTable)(base.Tables["ACCOUNT"]));
            if ((initTable == true)) {
                if ((this.tableACCOUNT != null)) {
                    this.tableACCOUNT.InitVars();
                }
            }
            this.tableLICCATCH = ((LICCATCHDataTable)(base.Tables["LICCATCH"]));
            if ((initTable == true)) {
                if ((this.tableLICCATCH != null)) {
                    this.tableLICCATCH.InitVars();
                }
            }
            this.tableLICCATZO = ((LICCATZODataTable)(base.Tables["LICCATZO"]));
            if ((initTable == true)) {
                if ((this.tableLICCATZO != null)) {
                    this.tableLICCATZO.InitVars();
                }
            }
            this.tableLICCHARGE = ((LICCHARGEDataTable)(base.Tables["LICCHARGE"]));
            if ((initTable == true)) {
                if ((this.tableLICCHARGE != null)) {
                    this.tableLICCHARGE.InitVars();
                }
            }
            this.tableLICDEDUCATE = ((LICDEDUCATEDataTable)(base.Tables["LICDEDUCATE"]));
            if ((initTable == true)) {
                if ((this.tableLICDEDUCATE != null)) {
                    this.tableLICDEDUCATE.InitVars();
                }
            }
            this.tableLICFUND = ((LICFUNDDataTable)(base.Tables["LICFUND"]));
            if ((initTable == true)) {
                if ((this.tableLICFUND != null)) {
                    this.tableLICFUND.InitVars();
                }
            }
            this.tableLICPILGI = ((LICPILGIDataTable)(base.Tables["LICPILGI"]));
            if ((initTable == true)) {
                if ((this.tableLICPILGI != null)) {
                    this.tableLICPILGI.InitVars();
                }
            }
            this.tableLICSENIORITY = ((LICSENIORITYDataTable)(base.Tables["LICSENIORITY"]));
            if ((initTable == true)) {
                if ((this.tableLICSENIORITY != null)) {
                    this.tableLICSENIORITY.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "LicSchet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/LicSchet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableADDRNAME = new ADDRNAMEDataTable();
            base.Tables.Add(this.tableADDRNAME);
            this.tableLICSCHETADDR = new LICSCHETADDRDataTable();
            base.Tables.Add(this.tableLICSCHETADDR);
            this.tableINDPRICES = new INDPRICESDataTable();
            base.Tables.Add(this.tableINDPRICES);
            this.tableLICHISTORY = new LICHISTORYDataTable();
            base.Tables.Add(this.tableLICHISTORY);
            this.tableLICSCHET = new LICSCHETDataTable();
            base.Tables.Add(this.tableLICSCHET);
            this.tableACCOUNT = new ACCOUNTDataTable();
            base.Tables.Add(this.tableACCOUNT);
            this.tableLICCATCH = new LICCATCHDataTable();
            base.Tables.Add(this.tableLICCATCH);
            this.tableLICCATZO = new LICCATZODataTable();
            base.Tables.Add(this.tableLICCATZO);
            this.tableLICCHARGE = new LICCHARGEDataTable();
            base.Tables.Add(this.tableLICCHARGE);
            this.tableLICDEDUCATE = new LICDEDUCATEDataTable();
            base.Tables.Add(this.tableLICDEDUCATE);
            this.tableLICFUND = new LICFUNDDataTable();
            base.Tables.Add(this.tableLICFUND);
            this.tableLICPILGI = new LICPILGIDataTable();
            base.Tables.Add(this.tableLICPILGI);
            this.tableLICSENIORITY = new LICSENIORITYDataTable();
            base.Tables.Add(this.tableLICSENIORITY);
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
            LicSchet ds = new LicSchet();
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

        public delegate void INDPRICESRowChangeEventHandler(object sender, INDPRICESRowChangeEvent e);

        public delegate void LICHISTORYRowChangeEventHandler(object sender, LICHISTORYRowChangeEvent e);

        public delegate void LICSCHETRowChangeEventHandler(object sender, LICSCHETRowChangeEvent e);

        public delegate void ACCOUNTRowChangeEventHandler(object sender, ACCOUNTRowChangeEvent e);

        public delegate void LICCATCHRowChangeEventHandler(object sender, LICCATCHRowChangeEvent e);

        public delegate void LICCATZORowChangeEventHandler(object sender, LICCATZORowChangeEvent e);

        public delegate void LICCHARGERowChangeEventHandler(object sender, LICCHARGERowChangeEvent e);

        public delegate void LICDEDUCATERowChangeEventHandler(object sender, LICDEDUCATERowChangeEvent e);

        public delegate void LICFUNDRowChangeEventHandler(object sender, LICFUNDRowChangeEvent e);

        public delegate void LICPILGIRowChangeEventHandler(object sender, LICPILGIRowChangeEvent e);

        public delegate void LICSENIORITYRowChangeEventHandler(object sender, LICSENIORITYRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class INDPRICESDataTable : global::System.Data.TypedTableBase<INDPRICESRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnDT_BEG;

            private global::System.Data.DataColumn columnISCHANGE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public INDPRICESDataTable() {
                this.TableName = "INDPRICES";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal INDPRICESDataTable(global::System.Data.DataTable table) {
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
            protected INDPRICESDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public INDPRICESRow this[int index] {
                get {
                    return ((INDPRICESRow)(this.Rows[index]));
                }
            }

            public event INDPRICESRowChangeEventHandler INDPRICESRowChanging;

            public event INDPRICESRowChangeEventHandler INDPRICESRowChanged;

            public event INDPRICESRowChangeEventHandler INDPRICESRowDeleting;

            public event INDPRICESRowChangeEventHandler INDPRICESRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddINDPRICESRow(INDPRICESRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public INDPRICESRow AddINDPRICESRow(int CODE, long IDPERS, global::System.DateTime DT_BEG, short ISCHANGE) {
                INDPRICESRow rowINDPRICESRow = ((INDPRICESRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDPERS,
                        DT_BEG,
                        ISCHANGE};
                rowINDPRICESRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowINDPRICESRow);
                return rowINDPRICESRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                INDPRICESDataTable cln = ((INDPRICESDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new INDPRICESDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnDT_BEG = base.Columns["DT_BEG"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                // An indexation date comes unchanged (0), as the server's rows of a card (GetUnitTable) leave it at the default and the card reads it of each row.
                this.columnISCHANGE.DefaultValue = (short)0;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public INDPRICESRow NewINDPRICESRow() {
                return ((INDPRICESRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new INDPRICESRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(INDPRICESRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.INDPRICESRowChanged != null)) {
                    this.INDPRICESRowChanged(this, new INDPRICESRowChangeEvent(((INDPRICESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.INDPRICESRowChanging != null)) {
                    this.INDPRICESRowChanging(this, new INDPRICESRowChangeEvent(((INDPRICESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.INDPRICESRowDeleted != null)) {
                    this.INDPRICESRowDeleted(this, new INDPRICESRowChangeEvent(((INDPRICESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.INDPRICESRowDeleting != null)) {
                    this.INDPRICESRowDeleting(this, new INDPRICESRowChangeEvent(((INDPRICESRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveINDPRICESRow(INDPRICESRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "INDPRICESDataTable";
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
        public partial class LICHISTORYDataTable : global::System.Data.TypedTableBase<LICHISTORYRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICHISTORYDataTable() {
                this.TableName = "LICHISTORY";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICHISTORYDataTable(global::System.Data.DataTable table) {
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
            protected LICHISTORYDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public LICHISTORYRow this[int index] {
                get {
                    return ((LICHISTORYRow)(this.Rows[index]));
                }
            }

            public event LICHISTORYRowChangeEventHandler LICHISTORYRowChanging;

            public event LICHISTORYRowChangeEventHandler LICHISTORYRowChanged;

            public event LICHISTORYRowChangeEventHandler LICHISTORYRowDeleting;

            public event LICHISTORYRowChangeEventHandler LICHISTORYRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddLICHISTORYRow(LICHISTORYRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICHISTORYRow AddLICHISTORYRow() {
                LICHISTORYRow rowLICHISTORYRow = ((LICHISTORYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowLICHISTORYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLICHISTORYRow);
                return rowLICHISTORYRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                LICHISTORYDataTable cln = ((LICHISTORYDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LICHISTORYDataTable();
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
            public LICHISTORYRow NewLICHISTORYRow() {
                return ((LICHISTORYRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LICHISTORYRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LICHISTORYRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LICHISTORYRowChanged != null)) {
                    this.LICHISTORYRowChanged(this, new LICHISTORYRowChangeEvent(((LICHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LICHISTORYRowChanging != null)) {
                    this.LICHISTORYRowChanging(this, new LICHISTORYRowChangeEvent(((LICHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LICHISTORYRowDeleted != null)) {
                    this.LICHISTORYRowDeleted(this, new LICHISTORYRowChangeEvent(((LICHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LICHISTORYRowDeleting != null)) {
                    this.LICHISTORYRowDeleting(this, new LICHISTORYRowChangeEvent(((LICHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLICHISTORYRow(LICHISTORYRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "LICHISTORYDataTable";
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
        public partial class LICSCHETDataTable : global::System.Data.TypedTableBase<LICSCHETRow> {

            private global::System.Data.DataColumn columnSERDOC;

            private global::System.Data.DataColumn columnNUMDOC;

            private global::System.Data.DataColumn columnVYDDOC;

            private global::System.Data.DataColumn columnDATEDOC;

            private global::System.Data.DataColumn columnNUMTEL;

            private global::System.Data.DataColumn columnADDR;

            private global::System.Data.DataColumn columnSHARED;

            private global::System.Data.DataColumn columnWOFEE;

            private global::System.Data.DataColumn columnWORKBOOK;

            private global::System.Data.DataColumn columnNOTUSED;

            private global::System.Data.DataColumn columnSPFU;

            private global::System.Data.DataColumn columnSPD;

            private global::System.Data.DataColumn columnNRC;

            private global::System.Data.DataColumn columnNEWRM;

            private global::System.Data.DataColumn columnEMAIL;

            private global::System.Data.DataColumn columnMOBTEL;

            private global::System.Data.DataColumn columnUSEMOB;

            private global::System.Data.DataColumn columnCERTNAME;

            private global::System.Data.DataColumn columnUKR_GROMAD;

            private global::System.Data.DataColumn columnNPENS;

            private global::System.Data.DataColumn columnDT_PENS;

            private global::System.Data.DataColumn columnCATPENS;

            private global::System.Data.DataColumn columnDT_RECALC;

            private global::System.Data.DataColumn columnPRIVDOX;

            private global::System.Data.DataColumn columnNAKAZPR;

            private global::System.Data.DataColumn columnDATEPR;

            private global::System.Data.DataColumn columnNAKAZZV;

            private global::System.Data.DataColumn columnDATEZV;

            private global::System.Data.DataColumn columnUNIQEDR;

            private global::System.Data.DataColumn columnACCEXPENSES;

            private global::System.Data.DataColumn columnACCEXPENSESNAME;

            private global::System.Data.DataColumn columnACCEXPENSESNUM;

            private global::System.Data.DataColumn columnBIRTHDATE;

            private global::System.Data.DataColumn columnCDVOCHAR;

            private global::System.Data.DataColumn columnCDVO;

            private global::System.Data.DataColumn columnCDVONAME;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDATEADD;

            private global::System.Data.DataColumn columnDATEEND;

            private global::System.Data.DataColumn columnDEPID;

            private global::System.Data.DataColumn columnDEPNAME;

            private global::System.Data.DataColumn columnDEPNUM;

            private global::System.Data.DataColumn columnDIFF;

            private global::System.Data.DataColumn columnDIFFNAME;

            private global::System.Data.DataColumn columnDIFFNUM;

            private global::System.Data.DataColumn columnDIFFSUM;

            private global::System.Data.DataColumn columnDOCCODE;

            private global::System.Data.DataColumn columnDOCNAME;

            private global::System.Data.DataColumn columnDRFO;

            private global::System.Data.DataColumn columnDT_EDIT;

            private global::System.Data.DataColumn columnEDRPOU;

            private global::System.Data.DataColumn columnFIRSTNAME;

            private global::System.Data.DataColumn columnGRAPHIC;

            private global::System.Data.DataColumn columnGRAPHICNAME;

            private global::System.Data.DataColumn columnGRAPHICNUM;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnINVALID;

            private global::System.Data.DataColumn columnISCHANGE;

            private global::System.Data.DataColumn columnLASTNAME;

            private global::System.Data.DataColumn columnMIDDLENAME;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnNAMED;

            private global::System.Data.DataColumn columnNAMER;

            private global::System.Data.DataColumn columnNOTINDEXING;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnPAYNPP;

            private global::System.Data.DataColumn columnPOSTNAME;

            private global::System.Data.DataColumn columnPROFY;

            private global::System.Data.DataColumn columnPROFYNAME;

            private global::System.Data.DataColumn columnPROFYNUM;

            private global::System.Data.DataColumn columnPROFYSUM;

            private global::System.Data.DataColumn columnQUALIF;

            private global::System.Data.DataColumn columnQUALIFNAME;

            private global::System.Data.DataColumn columnQUALIFNUM;

            private global::System.Data.DataColumn columnQUALIFSUM;

            private global::System.Data.DataColumn columnRANK;

            private global::System.Data.DataColumn columnRANKNAME;

            private global::System.Data.DataColumn columnRANKNUM;

            private global::System.Data.DataColumn columnRANKSUM;

            private global::System.Data.DataColumn columnREASONSZV;

            private global::System.Data.DataColumn columnRISEMINZP;

            private global::System.Data.DataColumn columnRNSTRAX;

            private global::System.Data.DataColumn columnSALARY;

            private global::System.Data.DataColumn columnSEX;

            private global::System.Data.DataColumn columnSEXNAME;

            private global::System.Data.DataColumn columnSPSOST;

            private global::System.Data.DataColumn columnSPSOSTNAME;

            private global::System.Data.DataColumn columnSPSOSTNUM;

            private global::System.Data.DataColumn columnSPSOSTTYPE;

            private global::System.Data.DataColumn columnSTSTRAX;

            private global::System.Data.DataColumn columnTAXINSPNUM;

            private global::System.Data.DataColumn columnTITLE;

            private global::System.Data.DataColumn columnTITLENAME;

            private global::System.Data.DataColumn columnTITLENUM;

            private global::System.Data.DataColumn columnTITLESUM;

            private global::System.Data.DataColumn columnTN;

            private global::System.Data.DataColumn columnCHECK;

            private global::System.Data.DataColumn columnPOST;

            private global::System.Data.DataColumn columnPOSTNUM;

            private global::System.Data.DataColumn columnPRIVCHRN;

            private global::System.Data.DataColumn columnACCOUNT;

            private global::System.Data.DataColumn columnIDACCOUNT;

            private global::System.Data.DataColumn columnPROFKP;

            private global::System.Data.DataColumn columnPROFNAME;

            private global::System.Data.DataColumn columnPROFZKPP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSCHETDataTable() {
                this.TableName = "LICSCHET";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICSCHETDataTable(global::System.Data.DataTable table) {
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
            protected LICSCHETDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ACCEXPENSESColumn {
                get {
                    return this.columnACCEXPENSES;
                }
            }

            public global::System.Data.DataColumn ACCEXPENSESNAMEColumn {
                get {
                    return this.columnACCEXPENSESNAME;
                }
            }

            public global::System.Data.DataColumn ACCEXPENSESNUMColumn {
                get {
                    return this.columnACCEXPENSESNUM;
                }
            }

            public global::System.Data.DataColumn BIRTHDATEColumn {
                get {
                    return this.columnBIRTHDATE;
                }
            }

            public global::System.Data.DataColumn CDVOCHARColumn {
                get {
                    return this.columnCDVOCHAR;
                }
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

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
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

            public global::System.Data.DataColumn DEPIDColumn {
                get {
                    return this.columnDEPID;
                }
            }

            public global::System.Data.DataColumn DEPNAMEColumn {
                get {
                    return this.columnDEPNAME;
                }
            }

            public global::System.Data.DataColumn DEPNUMColumn {
                get {
                    return this.columnDEPNUM;
                }
            }

            public global::System.Data.DataColumn DIFFColumn {
                get {
                    return this.columnDIFF;
                }
            }

            public global::System.Data.DataColumn DIFFNAMEColumn {
                get {
                    return this.columnDIFFNAME;
                }
            }

            public global::System.Data.DataColumn DIFFNUMColumn {
                get {
                    return this.columnDIFFNUM;
                }
            }

            public global::System.Data.DataColumn DIFFSUMColumn {
                get {
                    return this.columnDIFFSUM;
                }
            }

            public global::System.Data.DataColumn DOCCODEColumn {
                get {
                    return this.columnDOCCODE;
                }
            }

            public global::System.Data.DataColumn DOCNAMEColumn {
                get {
                    return this.columnDOCNAME;
                }
            }

            public global::System.Data.DataColumn DRFOColumn {
                get {
                    return this.columnDRFO;
                }
            }

            public global::System.Data.DataColumn DT_EDITColumn {
                get {
                    return this.columnDT_EDIT;
                }
            }

            public global::System.Data.DataColumn EDRPOUColumn {
                get {
                    return this.columnEDRPOU;
                }
            }

            public global::System.Data.DataColumn FIRSTNAMEColumn {
                get {
                    return this.columnFIRSTNAME;
                }
            }

            public global::System.Data.DataColumn GRAPHICColumn {
                get {
                    return this.columnGRAPHIC;
                }
            }

            public global::System.Data.DataColumn GRAPHICNAMEColumn {
                get {
                    return this.columnGRAPHICNAME;
                }
            }

            public global::System.Data.DataColumn GRAPHICNUMColumn {
                get {
                    return this.columnGRAPHICNUM;
                }
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn INVALIDColumn {
                get {
                    return this.columnINVALID;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
                }
            }

            public global::System.Data.DataColumn LASTNAMEColumn {
                get {
                    return this.columnLASTNAME;
                }
            }

            public global::System.Data.DataColumn MIDDLENAMEColumn {
                get {
                    return this.columnMIDDLENAME;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn NAMEDColumn {
                get {
                    return this.columnNAMED;
                }
            }

            public global::System.Data.DataColumn NAMERColumn {
                get {
                    return this.columnNAMER;
                }
            }

            public global::System.Data.DataColumn NOTINDEXINGColumn {
                get {
                    return this.columnNOTINDEXING;
                }
            }

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
                }
            }

            public global::System.Data.DataColumn PAYNPPColumn {
                get {
                    return this.columnPAYNPP;
                }
            }

            public global::System.Data.DataColumn POSTNAMEColumn {
                get {
                    return this.columnPOSTNAME;
                }
            }

            public global::System.Data.DataColumn PROFYColumn {
                get {
                    return this.columnPROFY;
                }
            }

            public global::System.Data.DataColumn PROFYNAMEColumn {
                get {
                    return this.columnPROFYNAME;
                }
            }

            public global::System.Data.DataColumn PROFYNUMColumn {
                get {
                    return this.columnPROFYNUM;
                }
            }

            public global::System.Data.DataColumn PROFYSUMColumn {
                get {
                    return this.columnPROFYSUM;
                }
            }

            public global::System.Data.DataColumn QUALIFColumn {
                get {
                    return this.columnQUALIF;
                }
            }

            public global::System.Data.DataColumn QUALIFNAMEColumn {
                get {
                    return this.columnQUALIFNAME;
                }
            }

            public global::System.Data.DataColumn QUALIFNUMColumn {
                get {
                    return this.columnQUALIFNUM;
                }
            }

            public global::System.Data.DataColumn QUALIFSUMColumn {
                get {
                    return this.columnQUALIFSUM;
                }
            }

            public global::System.Data.DataColumn RANKColumn {
                get {
                    return this.columnRANK;
                }
            }

            public global::System.Data.DataColumn RANKNAMEColumn {
                get {
                    return this.columnRANKNAME;
                }
            }

            public global::System.Data.DataColumn RANKNUMColumn {
                get {
                    return this.columnRANKNUM;
                }
            }

            public global::System.Data.DataColumn RANKSUMColumn {
                get {
                    return this.columnRANKSUM;
                }
            }

            public global::System.Data.DataColumn REASONSZVColumn {
                get {
                    return this.columnREASONSZV;
                }
            }

            public global::System.Data.DataColumn RISEMINZPColumn {
                get {
                    return this.columnRISEMINZP;
                }
            }

            public global::System.Data.DataColumn RNSTRAXColumn {
                get {
                    return this.columnRNSTRAX;
                }
            }

            public global::System.Data.DataColumn SALARYColumn {
                get {
                    return this.columnSALARY;
                }
            }

            public global::System.Data.DataColumn SEXColumn {
                get {
                    return this.columnSEX;
                }
            }

            public global::System.Data.DataColumn SEXNAMEColumn {
                get {
                    return this.columnSEXNAME;
                }
            }

            public global::System.Data.DataColumn SPSOSTColumn {
                get {
                    return this.columnSPSOST;
                }
            }

            public global::System.Data.DataColumn SPSOSTNAMEColumn {
                get {
                    return this.columnSPSOSTNAME;
                }
            }

            public global::System.Data.DataColumn SPSOSTNUMColumn {
                get {
                    return this.columnSPSOSTNUM;
                }
            }

            public global::System.Data.DataColumn SPSOSTTYPEColumn {
                get {
                    return this.columnSPSOSTTYPE;
                }
            }

            public global::System.Data.DataColumn STSTRAXColumn {
                get {
                    return this.columnSTSTRAX;
                }
            }

            public global::System.Data.DataColumn TAXINSPNUMColumn {
                get {
                    return this.columnTAXINSPNUM;
                }
            }

            public global::System.Data.DataColumn TITLEColumn {
                get {
                    return this.columnTITLE;
                }
            }

            public global::System.Data.DataColumn TITLENAMEColumn {
                get {
                    return this.columnTITLENAME;
                }
            }

            public global::System.Data.DataColumn TITLENUMColumn {
                get {
                    return this.columnTITLENUM;
                }
            }

            public global::System.Data.DataColumn TITLESUMColumn {
                get {
                    return this.columnTITLESUM;
                }
            }

            public global::System.Data.DataColumn TNColumn {
                get {
                    return this.columnTN;
                }
            }

            public global::System.Data.DataColumn CHECKColumn {
                get {
                    return this.columnCHECK;
                }
            }

            public global::System.Data.DataColumn POSTColumn {
                get {
                    return this.columnPOST;
                }
            }

            public global::System.Data.DataColumn POSTNUMColumn {
                get {
                    return this.columnPOSTNUM;
                }
            }

            public global::System.Data.DataColumn PRIVCHRNColumn {
                get {
                    return this.columnPRIVCHRN;
                }
            }

            public global::System.Data.DataColumn ACCOUNTColumn {
                get {
                    return this.columnACCOUNT;
                }
            }

            public global::System.Data.DataColumn IDACCOUNTColumn {
                get {
                    return this.columnIDACCOUNT;
                }
            }

            public global::System.Data.DataColumn PROFKPColumn {
                get {
                    return this.columnPROFKP;
                }
            }

            public global::System.Data.DataColumn PROFNAMEColumn {
                get {
                    return this.columnPROFNAME;
                }
            }

            public global::System.Data.DataColumn PROFZKPPColumn {
                get {
                    return this.columnPROFZKPP;
                }
            }

            public global::System.Data.DataColumn SERDOCColumn {
                get {
                    return this.columnSERDOC;
                }
            }

            public global::System.Data.DataColumn NUMDOCColumn {
                get {
                    return this.columnNUMDOC;
                }
            }

            public global::System.Data.DataColumn VYDDOCColumn {
                get {
                    return this.columnVYDDOC;
                }
            }

            public global::System.Data.DataColumn DATEDOCColumn {
                get {
                    return this.columnDATEDOC;
                }
            }

            public global::System.Data.DataColumn NUMTELColumn {
                get {
                    return this.columnNUMTEL;
                }
            }

            public global::System.Data.DataColumn ADDRColumn {
                get {
                    return this.columnADDR;
                }
            }

            public global::System.Data.DataColumn SHAREDColumn {
                get {
                    return this.columnSHARED;
                }
            }

            public global::System.Data.DataColumn WOFEEColumn {
                get {
                    return this.columnWOFEE;
                }
            }

            public global::System.Data.DataColumn WORKBOOKColumn {
                get {
                    return this.columnWORKBOOK;
                }
            }

            public global::System.Data.DataColumn NOTUSEDColumn {
                get {
                    return this.columnNOTUSED;
                }
            }

            public global::System.Data.DataColumn SPFUColumn {
                get {
                    return this.columnSPFU;
                }
            }

            public global::System.Data.DataColumn SPDColumn {
                get {
                    return this.columnSPD;
                }
            }

            public global::System.Data.DataColumn NRCColumn {
                get {
                    return this.columnNRC;
                }
            }

            public global::System.Data.DataColumn NEWRMColumn {
                get {
                    return this.columnNEWRM;
                }
            }

            public global::System.Data.DataColumn EMAILColumn {
                get {
                    return this.columnEMAIL;
                }
            }

            public global::System.Data.DataColumn MOBTELColumn {
                get {
                    return this.columnMOBTEL;
                }
            }

            public global::System.Data.DataColumn USEMOBColumn {
                get {
                    return this.columnUSEMOB;
                }
            }

            public global::System.Data.DataColumn CERTNAMEColumn {
                get {
                    return this.columnCERTNAME;
                }
            }

            public global::System.Data.DataColumn UKR_GROMADColumn {
                get {
                    return this.columnUKR_GROMAD;
                }
            }

            public global::System.Data.DataColumn NPENSColumn {
                get {
                    return this.columnNPENS;
                }
            }

            public global::System.Data.DataColumn DT_PENSColumn {
                get {
                    return this.columnDT_PENS;
                }
            }

            public global::System.Data.DataColumn CATPENSColumn {
                get {
                    return this.columnCATPENS;
                }
            }

            public global::System.Data.DataColumn DT_RECALCColumn {
                get {
                    return this.columnDT_RECALC;
                }
            }

            public global::System.Data.DataColumn PRIVDOXColumn {
                get {
                    return this.columnPRIVDOX;
                }
            }

            public global::System.Data.DataColumn NAKAZPRColumn {
                get {
                    return this.columnNAKAZPR;
                }
            }

            public global::System.Data.DataColumn DATEPRColumn {
                get {
                    return this.columnDATEPR;
                }
            }

            public global::System.Data.DataColumn NAKAZZVColumn {
                get {
                    return this.columnNAKAZZV;
                }
            }

            public global::System.Data.DataColumn DATEZVColumn {
                get {
                    return this.columnDATEZV;
                }
            }

            public global::System.Data.DataColumn UNIQEDRColumn {
                get {
                    return this.columnUNIQEDR;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public LICSCHETRow this[int index] {
                get {
                    return ((LICSCHETRow)(this.Rows[index]));
                }
            }

            public event LICSCHETRowChangeEventHandler LICSCHETRowChanging;

            public event LICSCHETRowChangeEventHandler LICSCHETRowChanged;

            public event LICSCHETRowChangeEventHandler LICSCHETRowDeleting;

            public event LICSCHETRowChangeEventHandler LICSCHETRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddLICSCHETRow(LICSCHETRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSCHETRow AddLICSCHETRow(int ACCEXPENSES, string ACCEXPENSESNAME, string ACCEXPENSESNUM, global::System.DateTime BIRTHDATE, string CDVOCHAR, int CDVO, string CDVONAME, int CODE, global::System.DateTime DATEADD, global::System.DateTime DATEEND, int DEPID, string DEPNAME, string DEPNUM, string DIFF, string DIFFNAME, string DIFFNUM, decimal DIFFSUM, long DOCCODE, string DOCNAME, string DRFO, global::System.DateTime DT_EDIT, string EDRPOU, string FIRSTNAME, int GRAPHIC, string GRAPHICNAME, int GRAPHICNUM, long IDORG, short INVALID, short ISCHANGE, string LASTNAME, string MIDDLENAME, string NAME, string NAMED, string NAMER, int NOTINDEXING, string NUM, int PAYNPP, string POSTNAME, string PROFY, string PROFYNAME, string PROFYNUM, decimal PROFYSUM, string QUALIF, string QUALIFNAME, string QUALIFNUM, decimal QUALIFSUM, string RANK, string RANKNAME, string RANKNUM, decimal RANKSUM, string REASONSZV, int RISEMINZP, string RNSTRAX, double SALARY, int SEX, string SEXNAME, int SPSOST, string SPSOSTNAME, int SPSOSTNUM, int SPSOSTTYPE, int STSTRAX, string TAXINSPNUM, string TITLE, string TITLENAME, string TITLENUM, decimal TITLESUM, int TN, bool CHECK, int POST, string POSTNUM, int PRIVCHRN, string ACCOUNT, int IDACCOUNT, string PROFKP, string PROFNAME, string PROFZKPP) {
                LICSCHETRow rowLICSCHETRow = ((LICSCHETRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ACCEXPENSES,
                        ACCEXPENSESNAME,
                        ACCEXPENSESNUM,
                        BIRTHDATE,
                        CDVOCHAR,
                        CDVO,
                        CDVONAME,
                        CODE,
                        DATEADD,
                        DATEEND,
                        DEPID,
                        DEPNAME,
                        DEPNUM,
                        DIFF,
                        DIFFNAME,
                        DIFFNUM,
                        DIFFSUM,
                        DOCCODE,
                        DOCNAME,
                        DRFO,
                        DT_EDIT,
                        EDRPOU,
                        FIRSTNAME,
                        GRAPHIC,
                        GRAPHICNAME,
                        GRAPHICNUM,
                        IDORG,
                        INVALID,
                        ISCHANGE,
                        LASTNAME,
                        MIDDLENAME,
                        NAME,
                        NAMED,
                        NAMER,
                        NOTINDEXING,
                        NUM,
                        PAYNPP,
                        POSTNAME,
                        PROFY,
                        PROFYNAME,
                        PROFYNUM,
                        PROFYSUM,
                        QUALIF,
                        QUALIFNAME,
                        QUALIFNUM,
                        QUALIFSUM,
                        RANK,
                        RANKNAME,
                        RANKNUM,
                        RANKSUM,
                        REASONSZV,
                        RISEMINZP,
                        RNSTRAX,
                        SALARY,
                        SEX,
                        SEXNAME,
                        SPSOST,
                        SPSOSTNAME,
                        SPSOSTNUM,
                        SPSOSTTYPE,
                        STSTRAX,
                        TAXINSPNUM,
                        TITLE,
                        TITLENAME,
                        TITLENUM,
                        TITLESUM,
                        TN,
                        CHECK,
                        POST,
                        POSTNUM,
                        PRIVCHRN,
                        ACCOUNT,
                        IDACCOUNT,
                        PROFKP,
                        PROFNAME,
                        PROFZKPP};
                rowLICSCHETRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLICSCHETRow);
                return rowLICSCHETRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSCHETRow FindByCODE(int CODE) {
                return ((LICSCHETRow)(this.Rows.Find(new object[] {
                            CODE})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                LICSCHETDataTable cln = ((LICSCHETDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LICSCHETDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnSERDOC = base.Columns["SERDOC"];
                this.columnNUMDOC = base.Columns["NUMDOC"];
                this.columnVYDDOC = base.Columns["VYDDOC"];
                this.columnDATEDOC = base.Columns["DATEDOC"];
                this.columnNUMTEL = base.Columns["NUMTEL"];
                this.columnADDR = base.Columns["ADDR"];
                this.columnSHARED = base.Columns["SHARED"];
                this.columnWOFEE = base.Columns["WOFEE"];
                this.columnWORKBOOK = base.Columns["WORKBOOK"];
                this.columnNOTUSED = base.Columns["NOTUSED"];
                this.columnSPFU = base.Columns["SPFU"];
                this.columnSPD = base.Columns["SPD"];
                this.columnNRC = base.Columns["NRC"];
                this.columnNEWRM = base.Columns["NEWRM"];
                this.columnEMAIL = base.Columns["EMAIL"];
                this.columnMOBTEL = base.Columns["MOBTEL"];
                this.columnUSEMOB = base.Columns["USEMOB"];
                this.columnCERTNAME = base.Columns["CERTNAME"];
                this.columnUKR_GROMAD = base.Columns["UKR_GROMAD"];
                this.columnNPENS = base.Columns["NPENS"];
                this.columnDT_PENS = base.Columns["DT_PENS"];
                this.columnCATPENS = base.Columns["CATPENS"];
                this.columnDT_RECALC = base.Columns["DT_RECALC"];
                this.columnPRIVDOX = base.Columns["PRIVDOX"];
                this.columnNAKAZPR = base.Columns["NAKAZPR"];
                this.columnDATEPR = base.Columns["DATEPR"];
                this.columnNAKAZZV = base.Columns["NAKAZZV"];
                this.columnDATEZV = base.Columns["DATEZV"];
                this.columnUNIQEDR = base.Columns["UNIQEDR"];
                this.columnACCEXPENSES = base.Columns["ACCEXPENSES"];
                this.columnACCEXPENSESNAME = base.Columns["ACCEXPENSESNAME"];
                this.columnACCEXPENSESNUM = base.Columns["ACCEXPENSESNUM"];
                this.columnBIRTHDATE = base.Columns["BIRTHDATE"];
                this.columnCDVOCHAR = base.Columns["CDVOCHAR"];
                this.columnCDVO = base.Columns["CDVO"];
                this.columnCDVONAME = base.Columns["CDVONAME"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDATEADD = base.Columns["DATEADD"];
                this.columnDATEEND = base.Columns["DATEEND"];
                this.columnDEPID = base.Columns["DEPID"];
                this.columnDEPNAME = base.Columns["DEPNAME"];
                this.columnDEPNUM = base.Columns["DEPNUM"];
                this.columnDIFF = base.Columns["DIFF"];
                this.columnDIFFNAME = base.Columns["DIFFNAME"];
                this.columnDIFFNUM = base.Columns["DIFFNUM"];
                this.columnDIFFSUM = base.Columns["DIFFSUM"];
                this.columnDOCCODE = base.Columns["DOCCODE"];
                this.columnDOCNAME = base.Columns["DOCNAME"];
                this.columnDRFO = base.Columns["DRFO"];
                this.columnDT_EDIT = base.Columns["DT_EDIT"];
                this.columnEDRPOU = base.Columns["EDRPOU"];
                this.columnFIRSTNAME = base.Columns["FIRSTNAME"];
                this.columnGRAPHIC = base.Columns["GRAPHIC"];
                this.columnGRAPHICNAME = base.Columns["GRAPHICNAME"];
                this.columnGRAPHICNUM = base.Columns["GRAPHICNUM"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnINVALID = base.Columns["INVALID"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnLASTNAME = base.Columns["LASTNAME"];
                this.columnMIDDLENAME = base.Columns["MIDDLENAME"];
                this.columnNAME = base.Columns["NAME"];
                this.columnNAMED = base.Columns["NAMED"];
                this.columnNAMER = base.Columns["NAMER"];
                this.columnNOTINDEXING = base.Columns["NOTINDEXING"];
                this.columnNUM = base.Columns["NUM"];
                this.columnPAYNPP = base.Columns["PAYNPP"];
                this.columnPOSTNAME = base.Columns["POSTNAME"];
                this.columnPROFY = base.Columns["PROFY"];
                this.columnPROFYNAME = base.Columns["PROFYNAME"];
                this.columnPROFYNUM = base.Columns["PROFYNUM"];
                this.columnPROFYSUM = base.Columns["PROFYSUM"];
                this.columnQUALIF = base.Columns["QUALIF"];
                this.columnQUALIFNAME = base.Columns["QUALIFNAME"];
                this.columnQUALIFNUM = base.Columns["QUALIFNUM"];
                this.columnQUALIFSUM = base.Columns["QUALIFSUM"];
                this.columnRANK = base.Columns["RANK"];
                this.columnRANKNAME = base.Columns["RANKNAME"];
                this.columnRANKNUM = base.Columns["RANKNUM"];
                this.columnRANKSUM = base.Columns["RANKSUM"];
                this.columnREASONSZV = base.Columns["REASONSZV"];
                this.columnRISEMINZP = base.Columns["RISEMINZP"];
                this.columnRNSTRAX = base.Columns["RNSTRAX"];
                this.columnSALARY = base.Columns["SALARY"];
                this.columnSEX = base.Columns["SEX"];
                this.columnSEXNAME = base.Columns["SEXNAME"];
                this.columnSPSOST = base.Columns["SPSOST"];
                this.columnSPSOSTNAME = base.Columns["SPSOSTNAME"];
                this.columnSPSOSTNUM = base.Columns["SPSOSTNUM"];
                this.columnSPSOSTTYPE = base.Columns["SPSOSTTYPE"];
                this.columnSTSTRAX = base.Columns["STSTRAX"];
                this.columnTAXINSPNUM = base.Columns["TAXINSPNUM"];
                this.columnTITLE = base.Columns["TITLE"];
                this.columnTITLENAME = base.Columns["TITLENAME"];
                this.columnTITLENUM = base.Columns["TITLENUM"];
                this.columnTITLESUM = base.Columns["TITLESUM"];
                this.columnTN = base.Columns["TN"];
                this.columnCHECK = base.Columns["CHECK"];
                this.columnPOST = base.Columns["POST"];
                this.columnPOSTNUM = base.Columns["POSTNUM"];
                this.columnPRIVCHRN = base.Columns["PRIVCHRN"];
                this.columnACCOUNT = base.Columns["ACCOUNT"];
                this.columnIDACCOUNT = base.Columns["IDACCOUNT"];
                this.columnPROFKP = base.Columns["PROFKP"];
                this.columnPROFNAME = base.Columns["PROFNAME"];
                this.columnPROFZKPP = base.Columns["PROFZKPP"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnACCEXPENSES = new global::System.Data.DataColumn("ACCEXPENSES", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCEXPENSES);
                this.columnACCEXPENSESNAME = new global::System.Data.DataColumn("ACCEXPENSESNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCEXPENSESNAME);
                this.columnACCEXPENSESNUM = new global::System.Data.DataColumn("ACCEXPENSESNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCEXPENSESNUM);
                this.columnBIRTHDATE = new global::System.Data.DataColumn("BIRTHDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBIRTHDATE);
                this.columnCDVOCHAR = new global::System.Data.DataColumn("CDVOCHAR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVOCHAR);
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnCDVONAME = new global::System.Data.DataColumn("CDVONAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVONAME);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDATEADD = new global::System.Data.DataColumn("DATEADD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEADD);
                this.columnDATEEND = new global::System.Data.DataColumn("DATEEND", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEEND);
                this.columnDEPID = new global::System.Data.DataColumn("DEPID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPID);
                this.columnDEPNAME = new global::System.Data.DataColumn("DEPNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPNAME);
                this.columnDEPNUM = new global::System.Data.DataColumn("DEPNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPNUM);
                this.columnDIFF = new global::System.Data.DataColumn("DIFF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIFF);
                this.columnDIFFNAME = new global::System.Data.DataColumn("DIFFNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIFFNAME);
                this.columnDIFFNUM = new global::System.Data.DataColumn("DIFFNUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIFFNUM);
                this.columnDIFFSUM = new global::System.Data.DataColumn("DIFFSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIFFSUM);
                this.columnDOCCODE = new global::System.Data.DataColumn("DOCCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCCODE);
                this.columnDOCNAME = new global::System.Data.DataColumn("DOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNAME);
                this.columnDRFO = new global::System.Data.DataColumn("DRFO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDRFO);
                this.columnDT_EDIT = new global::System.Data.DataColumn("DT_EDIT", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_EDIT);
                this.columnEDRPOU = new global::System.Data.DataColumn("EDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDRPOU);
                this.columnFIRSTNAME = new global::System.Data.DataColumn("FIRSTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRSTNAME);
                this.columnGRAPHIC = new global::System.Data.DataColumn("GRAPHIC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRAPHIC);
                this.columnGRAPHICNAME = new global::System.Data.DataColumn("GRAPHICNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRAPHICNAME);
                this.columnGRAPHICNUM = new global::System.Data.DataColumn("GRAPHICNUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRAPHICNUM);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnINVALID = new global::System.Data.DataColumn("INVALID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINVALID);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                // An account comes unchanged (0), as the editor's copies leave it at the default and its change marks an unchanged one.
                this.columnISCHANGE.DefaultValue = (short)0;
                this.columnLASTNAME = new global::System.Data.DataColumn("LASTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTNAME);
                this.columnMIDDLENAME = new global::System.Data.DataColumn("MIDDLENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMIDDLENAME);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNAMED = new global::System.Data.DataColumn("NAMED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAMED);
                this.columnNAMER = new global::System.Data.DataColumn("NAMER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAMER);
                this.columnNOTINDEXING = new global::System.Data.DataColumn("NOTINDEXING", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTINDEXING);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnPAYNPP = new global::System.Data.DataColumn("PAYNPP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPAYNPP);
                this.columnPOSTNAME = new global::System.Data.DataColumn("POSTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOSTNAME);
                this.columnPROFY = new global::System.Data.DataColumn("PROFY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROFY);
                this.columnPROFYNAME = new global::System.Data.DataColumn("PROFYNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROFYNAME);
                this.columnPROFYNUM = new global::System.Data.DataColumn("PROFYNUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROFYNUM);
                this.columnPROFYSUM = new global::System.Data.DataColumn("PROFYSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROFYSUM);
                this.columnQUALIF = new global::System.Data.DataColumn("QUALIF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQUALIF);
                this.columnQUALIFNAME = new global::System.Data.DataColumn("QUALIFNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQUALIFNAME);
                this.columnQUALIFNUM = new global::System.Data.DataColumn("QUALIFNUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQUALIFNUM);
                this.columnQUALIFSUM = new global::System.Data.DataColumn("QUALIFSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQUALIFSUM);
                this.columnRANK = new global::System.Data.DataColumn("RANK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRANK);
                this.columnRANKNAME = new global::System.Data.DataColumn("RANKNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRANKNAME);
                this.columnRANKNUM = new global::System.Data.DataColumn("RANKNUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRANKNUM);
                this.columnRANKSUM = new global::System.Data.DataColumn("RANKSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRANKSUM);
                this.columnREASONSZV = new global::System.Data.DataColumn("REASONSZV", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREASONSZV);
                this.columnRISEMINZP = new global::System.Data.DataColumn("RISEMINZP", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRISEMINZP);
                this.columnRNSTRAX = new global::System.Data.DataColumn("RNSTRAX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRNSTRAX);
                this.columnSALARY = new global::System.Data.DataColumn("SALARY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSALARY);
                this.columnSEX = new global::System.Data.DataColumn("SEX", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEX);
                this.columnSEXNAME = new global::System.Data.DataColumn("SEXNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEXNAME);
                this.columnSPSOST = new global::System.Data.DataColumn("SPSOST", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPSOST);
                this.columnSPSOSTNAME = new global::System.Data.DataColumn("SPSOSTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPSOSTNAME);
                this.columnSPSOSTNUM = new global::System.Data.DataColumn("SPSOSTNUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPSOSTNUM);
                this.columnSPSOSTTYPE = new global::System.Data.DataColumn("SPSOSTTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPSOSTTYPE);
                this.columnSTSTRAX = new global::System.Data.DataColumn("STSTRAX", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTSTRAX);
                this.columnTAXINSPNUM = new global::System.Data.DataColumn("TAXINSPNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAXINSPNUM);
                this.columnTITLE = new global::System.Data.DataColumn("TITLE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTITLE);
                this.columnTITLENAME = new global::System.Data.DataColumn("TITLENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTITLENAME);
                this.columnTITLENUM = new global::System.Data.DataColumn("TITLENUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTITLENUM);
                this.columnTITLESUM = new global::System.Data.DataColumn("TITLESUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTITLESUM);
                this.columnTN = new global::System.Data.DataColumn("TN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTN);
                this.columnCHECK = new global::System.Data.DataColumn("CHECK", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECK);
                // An account comes unticked (the time sheet's rows copy it, and its editor reads each row's tick).
                this.columnCHECK.DefaultValue = false;
                this.columnPOST = new global::System.Data.DataColumn("POST", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOST);
                this.columnPOSTNUM = new global::System.Data.DataColumn("POSTNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOSTNUM);
                this.columnPRIVCHRN = new global::System.Data.DataColumn("PRIVCHRN", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRIVCHRN);
                this.columnACCOUNT = new global::System.Data.DataColumn("ACCOUNT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT);
                this.columnIDACCOUNT = new global::System.Data.DataColumn("IDACCOUNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDACCOUNT);
                // The addresses the server's list selects (registration, residence, birth: ZRPPHYSPERSADR's ADR_STR by ADDRTYPE); the
                // editor's copies write every column of the list's table back into it.
                foreach (string address in new[] { "ADDRPROP", "ADDRLIVE", "ADDRNAR" })
                    base.Columns.Add(new global::System.Data.DataColumn(address, typeof(string), null, global::System.Data.MappingType.Element));
                this.columnPROFKP = new global::System.Data.DataColumn("PROFKP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROFKP);
                this.columnPROFNAME = new global::System.Data.DataColumn("PROFNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROFNAME);
                this.columnPROFZKPP = new global::System.Data.DataColumn("PROFZKPP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROFZKPP);
                this.columnSERDOC = new global::System.Data.DataColumn("SERDOC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERDOC);
                this.columnNUMDOC = new global::System.Data.DataColumn("NUMDOC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMDOC);
                this.columnVYDDOC = new global::System.Data.DataColumn("VYDDOC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVYDDOC);
                this.columnDATEDOC = new global::System.Data.DataColumn("DATEDOC", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEDOC);
                this.columnNUMTEL = new global::System.Data.DataColumn("NUMTEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMTEL);
                this.columnADDR = new global::System.Data.DataColumn("ADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDR);
                this.columnSHARED = new global::System.Data.DataColumn("SHARED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHARED);
                this.columnWOFEE = new global::System.Data.DataColumn("WOFEE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOFEE);
                this.columnWORKBOOK = new global::System.Data.DataColumn("WORKBOOK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWORKBOOK);
                this.columnNOTUSED = new global::System.Data.DataColumn("NOTUSED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTUSED);
                this.columnSPFU = new global::System.Data.DataColumn("SPFU", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPFU);
                this.columnSPD = new global::System.Data.DataColumn("SPD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPD);
                this.columnNRC = new global::System.Data.DataColumn("NRC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNRC);
                this.columnNEWRM = new global::System.Data.DataColumn("NEWRM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNEWRM);
                this.columnEMAIL = new global::System.Data.DataColumn("EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL);
                this.columnMOBTEL = new global::System.Data.DataColumn("MOBTEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMOBTEL);
                this.columnUSEMOB = new global::System.Data.DataColumn("USEMOB", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSEMOB);
                this.columnCERTNAME = new global::System.Data.DataColumn("CERTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCERTNAME);
                this.columnUKR_GROMAD = new global::System.Data.DataColumn("UKR_GROMAD", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUKR_GROMAD);
                this.columnNPENS = new global::System.Data.DataColumn("NPENS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNPENS);
                this.columnDT_PENS = new global::System.Data.DataColumn("DT_PENS", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_PENS);
                this.columnCATPENS = new global::System.Data.DataColumn("CATPENS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCATPENS);
                this.columnDT_RECALC = new global::System.Data.DataColumn("DT_RECALC", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RECALC);
                this.columnPRIVDOX = new global::System.Data.DataColumn("PRIVDOX", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRIVDOX);
                this.columnNAKAZPR = new global::System.Data.DataColumn("NAKAZPR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAKAZPR);
                this.columnDATEPR = new global::System.Data.DataColumn("DATEPR", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEPR);
                this.columnNAKAZZV = new global::System.Data.DataColumn("NAKAZZV", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAKAZZV);
                this.columnDATEZV = new global::System.Data.DataColumn("DATEZV", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEZV);
                this.columnUNIQEDR = new global::System.Data.DataColumn("UNIQEDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUNIQEDR);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCODE}, true));
                this.columnCODE.AllowDBNull = false;
                this.columnCODE.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSCHETRow NewLICSCHETRow() {
                return ((LICSCHETRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LICSCHETRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LICSCHETRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LICSCHETRowChanged != null)) {
                    this.LICSCHETRowChanged(this, new LICSCHETRowChangeEvent(((LICSCHETRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LICSCHETRowChanging != null)) {
                    this.LICSCHETRowChanging(this, new LICSCHETRowChangeEvent(((LICSCHETRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LICSCHETRowDeleted != null)) {
                    this.LICSCHETRowDeleted(this, new LICSCHETRowChangeEvent(((LICSCHETRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LICSCHETRowDeleting != null)) {
                    this.LICSCHETRowDeleting(this, new LICSCHETRowChangeEvent(((LICSCHETRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLICSCHETRow(LICSCHETRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "LICSCHETDataTable";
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
        public partial class ACCOUNTDataTable : global::System.Data.TypedTableBase<ACCOUNTRow> {
            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnDT_RP;


            private global::System.Data.DataColumn columnBANK;

            private global::System.Data.DataColumn columnBANKNUM;

            private global::System.Data.DataColumn columnBANKNAME;

            private global::System.Data.DataColumn columnRSUM;

            private global::System.Data.DataColumn columnACCOUNT;

            private global::System.Data.DataColumn columnRPERCENT;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnISCHANGE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACCOUNTDataTable() {
                this.TableName = "ACCOUNT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ACCOUNTDataTable(global::System.Data.DataTable table) {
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
            protected ACCOUNTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ACCOUNTColumn {
                get {
                    return this.columnACCOUNT;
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

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
                }
            }

            public global::System.Data.DataColumn BANKColumn {
                get {
                    return this.columnBANK;
                }
            }

            public global::System.Data.DataColumn BANKNUMColumn {
                get {
                    return this.columnBANKNUM;
                }
            }

            public global::System.Data.DataColumn BANKNAMEColumn {
                get {
                    return this.columnBANKNAME;
                }
            }

            public global::System.Data.DataColumn RSUMColumn {
                get {
                    return this.columnRSUM;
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ACCOUNTRow this[int index] {
                get {
                    return ((ACCOUNTRow)(this.Rows[index]));
                }
            }

            public event ACCOUNTRowChangeEventHandler ACCOUNTRowChanging;

            public event ACCOUNTRowChangeEventHandler ACCOUNTRowChanged;

            public event ACCOUNTRowChangeEventHandler ACCOUNTRowDeleting;

            public event ACCOUNTRowChangeEventHandler ACCOUNTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddACCOUNTRow(ACCOUNTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACCOUNTRow AddACCOUNTRow(string ACCOUNT, double RPERCENT, int CODE, int ISCHANGE) {
                ACCOUNTRow rowACCOUNTRow = ((ACCOUNTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ACCOUNT,
                        RPERCENT,
                        CODE,
                        ISCHANGE};
                rowACCOUNTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACCOUNTRow);
                return rowACCOUNTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ACCOUNTDataTable cln = ((ACCOUNTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACCOUNTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnBANK = base.Columns["BANK"];
                this.columnBANKNUM = base.Columns["BANKNUM"];
                this.columnBANKNAME = base.Columns["BANKNAME"];
                this.columnRSUM = base.Columns["RSUM"];
                this.columnACCOUNT = base.Columns["ACCOUNT"];
                this.columnRPERCENT = base.Columns["RPERCENT"];
                this.columnCODE = base.Columns["CODE"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnACCOUNT = new global::System.Data.DataColumn("ACCOUNT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT);
                this.columnRPERCENT = new global::System.Data.DataColumn("RPERCENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPERCENT);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                // A bank account comes unchanged (0), as the server's rows of a card (GetAccount) leave it at the default and the card reads it of each row.
                this.columnISCHANGE.DefaultValue = 0;
                this.columnBANK = new global::System.Data.DataColumn("BANK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBANK);
                this.columnBANKNUM = new global::System.Data.DataColumn("BANKNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBANKNUM);
                this.columnBANKNAME = new global::System.Data.DataColumn("BANKNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBANKNAME);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACCOUNTRow NewACCOUNTRow() {
                return ((ACCOUNTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACCOUNTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ACCOUNTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ACCOUNTRowChanged != null)) {
                    this.ACCOUNTRowChanged(this, new ACCOUNTRowChangeEvent(((ACCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ACCOUNTRowChanging != null)) {
                    this.ACCOUNTRowChanging(this, new ACCOUNTRowChangeEvent(((ACCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ACCOUNTRowDeleted != null)) {
                    this.ACCOUNTRowDeleted(this, new ACCOUNTRowChangeEvent(((ACCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ACCOUNTRowDeleting != null)) {
                    this.ACCOUNTRowDeleting(this, new ACCOUNTRowChangeEvent(((ACCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveACCOUNTRow(ACCOUNTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "ACCOUNTDataTable";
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
        public partial class LICCATCHDataTable : global::System.Data.TypedTableBase<LICCATCHRow> {

            private global::System.Data.DataColumn columnCATEGORY;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnISCHANGE;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnSERDOC;

            private global::System.Data.DataColumn columnNUMDOC;

            private global::System.Data.DataColumn columnVYDDOC;

            private global::System.Data.DataColumn columnDT_BEG;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCATCHDataTable() {
                this.TableName = "LICCATCH";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICCATCHDataTable(global::System.Data.DataTable table) {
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
            protected LICCATCHDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CATEGORYColumn {
                get {
                    return this.columnCATEGORY;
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn IDPERSColumn {
                get {
                    return this.columnIDPERS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn SERDOCColumn {
                get {
                    return this.columnSERDOC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn NUMDOCColumn {
                get {
                    return this.columnNUMDOC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn VYDDOCColumn {
                get {
                    return this.columnVYDDOC;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn DT_BEGColumn {
                get {
                    return this.columnDT_BEG;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public LICCATCHRow this[int index] {
                get {
                    return ((LICCATCHRow)(this.Rows[index]));
                }
            }

            public event LICCATCHRowChangeEventHandler LICCATCHRowChanging;

            public event LICCATCHRowChangeEventHandler LICCATCHRowChanged;

            public event LICCATCHRowChangeEventHandler LICCATCHRowDeleting;

            public event LICCATCHRowChangeEventHandler LICCATCHRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddLICCATCHRow(LICCATCHRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCATCHRow AddLICCATCHRow(short CATEGORY, int CODE, int ISCHANGE) {
                LICCATCHRow rowLICCATCHRow = ((LICCATCHRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CATEGORY,
                        CODE,
                        ISCHANGE};
                rowLICCATCHRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLICCATCHRow);
                return rowLICCATCHRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                LICCATCHDataTable cln = ((LICCATCHDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LICCATCHDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCATEGORY = base.Columns["CATEGORY"];
                this.columnCODE = base.Columns["CODE"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnSERDOC = base.Columns["SERDOC"];
                this.columnNUMDOC = base.Columns["NUMDOC"];
                this.columnVYDDOC = base.Columns["VYDDOC"];
                this.columnDT_BEG = base.Columns["DT_BEG"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCATEGORY = new global::System.Data.DataColumn("CATEGORY", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCATEGORY);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnSERDOC = new global::System.Data.DataColumn("SERDOC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERDOC);
                this.columnNUMDOC = new global::System.Data.DataColumn("NUMDOC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMDOC);
                this.columnVYDDOC = new global::System.Data.DataColumn("VYDDOC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVYDDOC);
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCATCHRow NewLICCATCHRow() {
                return ((LICCATCHRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LICCATCHRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LICCATCHRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LICCATCHRowChanged != null)) {
                    this.LICCATCHRowChanged(this, new LICCATCHRowChangeEvent(((LICCATCHRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LICCATCHRowChanging != null)) {
                    this.LICCATCHRowChanging(this, new LICCATCHRowChangeEvent(((LICCATCHRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LICCATCHRowDeleted != null)) {
                    this.LICCATCHRowDeleted(this, new LICCATCHRowChangeEvent(((LICCATCHRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LICCATCHRowDeleting != null)) {
                    this.LICCATCHRowDeleting(this, new LICCATCHRowChangeEvent(((LICCATCHRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLICCATCHRow(LICCATCHRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "LICCATCHDataTable";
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
        public partial class LICCATZODataTable : global::System.Data.TypedTableBase<LICCATZORow> {

            private global::System.Data.DataColumn columnDT_BEG;

            private global::System.Data.DataColumn columnDT_END;

            private global::System.Data.DataColumn columnSTSTRAX;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnINVALID;

            private global::System.Data.DataColumn columnISCHANGE;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCATZODataTable() {
                this.TableName = "LICCATZO";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICCATZODataTable(global::System.Data.DataTable table) {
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
            protected LICCATZODataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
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

            public global::System.Data.DataColumn STSTRAXColumn {
                get {
                    return this.columnSTSTRAX;
                }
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

            public global::System.Data.DataColumn INVALIDColumn {
                get {
                    return this.columnINVALID;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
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

            public LICCATZORow this[int index] {
                get {
                    return ((LICCATZORow)(this.Rows[index]));
                }
            }

            public event LICCATZORowChangeEventHandler LICCATZORowChanging;

            public event LICCATZORowChangeEventHandler LICCATZORowChanged;

            public event LICCATZORowChangeEventHandler LICCATZORowDeleting;

            public event LICCATZORowChangeEventHandler LICCATZORowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddLICCATZORow(LICCATZORow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCATZORow AddLICCATZORow(global::System.DateTime DT_BEG, global::System.DateTime DT_END, int STSTRAX, int CODE, long IDPERS, short INVALID, short ISCHANGE, string NAME) {
                LICCATZORow rowLICCATZORow = ((LICCATZORow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DT_BEG,
                        DT_END,
                        STSTRAX,
                        CODE,
                        IDPERS,
                        INVALID,
                        ISCHANGE,
                        NAME};
                rowLICCATZORow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLICCATZORow);
                return rowLICCATZORow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                LICCATZODataTable cln = ((LICCATZODataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LICCATZODataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDT_BEG = base.Columns["DT_BEG"];
                this.columnDT_END = base.Columns["DT_END"];
                this.columnSTSTRAX = base.Columns["STSTRAX"];
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnINVALID = base.Columns["INVALID"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
                this.columnDT_END = new global::System.Data.DataColumn("DT_END", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_END);
                this.columnSTSTRAX = new global::System.Data.DataColumn("STSTRAX", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTSTRAX);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnINVALID = new global::System.Data.DataColumn("INVALID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINVALID);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                // A category of the person comes unchanged (0), as the server's rows of a card (GetUnitTable) leave it at the default and the card reads it of each row.
                this.columnISCHANGE.DefaultValue = (short)0;
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCATZORow NewLICCATZORow() {
                return ((LICCATZORow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LICCATZORow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LICCATZORow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LICCATZORowChanged != null)) {
                    this.LICCATZORowChanged(this, new LICCATZORowChangeEvent(((LICCATZORow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LICCATZORowChanging != null)) {
                    this.LICCATZORowChanging(this, new LICCATZORowChangeEvent(((LICCATZORow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LICCATZORowDeleted != null)) {
                    this.LICCATZORowDeleted(this, new LICCATZORowChangeEvent(((LICCATZORow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LICCATZORowDeleting != null)) {
                    this.LICCATZORowDeleting(this, new LICCATZORowChangeEvent(((LICCATZORow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLICCATZORow(LICCATZORow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "LICCATZODataTable";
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
        public partial class LICCHARGEDataTable : global::System.Data.TypedTableBase<LICCHARGERow> {

            private global::System.Data.DataColumn columnACCOUNT;

            private global::System.Data.DataColumn columnDAYS;

            private global::System.Data.DataColumn columnDT_BEG;

            private global::System.Data.DataColumn columnDT_END;

            private global::System.Data.DataColumn columnGRAPHIC;

            private global::System.Data.DataColumn columnHOURS;

            private global::System.Data.DataColumn columnINTT;

            private global::System.Data.DataColumn columnRPERCENT;

            private global::System.Data.DataColumn columnRSUM;

            private global::System.Data.DataColumn columnAUTOADD;

            private global::System.Data.DataColumn columnCDVO;

            private global::System.Data.DataColumn columnCDVO_NAME;

            private global::System.Data.DataColumn columnCDVO_STR;

            private global::System.Data.DataColumn columnCLASSVO;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnFILLTN;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnISCALCALL;

            private global::System.Data.DataColumn columnISCHANGE;

            private global::System.Data.DataColumn columnISUNCHECK;

            private global::System.Data.DataColumn columnVO_CONST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCHARGEDataTable() {
                this.TableName = "LICCHARGE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICCHARGEDataTable(global::System.Data.DataTable table) {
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
            protected LICCHARGEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ACCOUNTColumn {
                get {
                    return this.columnACCOUNT;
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

            public global::System.Data.DataColumn DT_ENDColumn {
                get {
                    return this.columnDT_END;
                }
            }

            public global::System.Data.DataColumn GRAPHICColumn {
                get {
                    return this.columnGRAPHIC;
                }
            }

            public global::System.Data.DataColumn HOURSColumn {
                get {
                    return this.columnHOURS;
                }
            }

            public global::System.Data.DataColumn INTTColumn {
                get {
                    return this.columnINTT;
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

            public global::System.Data.DataColumn AUTOADDColumn {
                get {
                    return this.columnAUTOADD;
                }
            }

            public global::System.Data.DataColumn CDVOColumn {
                get {
                    return this.columnCDVO;
                }
            }

            public global::System.Data.DataColumn CDVO_NAMEColumn {
                get {
                    return this.columnCDVO_NAME;
                }
            }

            public global::System.Data.DataColumn CDVO_STRColumn {
                get {
                    return this.columnCDVO_STR;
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

            public global::System.Data.DataColumn FILLTNColumn {
                get {
                    return this.columnFILLTN;
                }
            }

            public global::System.Data.DataColumn IDPERSColumn {
                get {
                    return this.columnIDPERS;
                }
            }

            public global::System.Data.DataColumn ISCALCALLColumn {
                get {
                    return this.columnISCALCALL;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
                }
            }

            public global::System.Data.DataColumn ISUNCHECKColumn {
                get {
                    return this.columnISUNCHECK;
                }
            }

            public global::System.Data.DataColumn VO_CONSTColumn {
                get {
                    return this.columnVO_CONST;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public LICCHARGERow this[int index] {
                get {
                    return ((LICCHARGERow)(this.Rows[index]));
                }
            }

            public event LICCHARGERowChangeEventHandler LICCHARGERowChanging;

            public event LICCHARGERowChangeEventHandler LICCHARGERowChanged;

            public event LICCHARGERowChangeEventHandler LICCHARGERowDeleting;

            public event LICCHARGERowChangeEventHandler LICCHARGERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddLICCHARGERow(LICCHARGERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCHARGERow AddLICCHARGERow(string ACCOUNT, short DAYS, global::System.DateTime DT_BEG, global::System.DateTime DT_END, int GRAPHIC, double HOURS, int INTT, double RPERCENT, double RSUM, bool AUTOADD, int CDVO, string CDVO_NAME, string CDVO_STR, short CLASSVO, int CODE, int FILLTN, long IDPERS, bool ISCALCALL, short ISCHANGE, short ISUNCHECK, bool VO_CONST) {
                LICCHARGERow rowLICCHARGERow = ((LICCHARGERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ACCOUNT,
                        DAYS,
                        DT_BEG,
                        DT_END,
                        GRAPHIC,
                        HOURS,
                        INTT,
                        RPERCENT,
                        RSUM,
                        AUTOADD,
                        CDVO,
                        CDVO_NAME,
                        CDVO_STR,
                        CLASSVO,
                        CODE,
                        FILLTN,
                        IDPERS,
                        ISCALCALL,
                        ISCHANGE,
                        ISUNCHECK,
                        VO_CONST};
                rowLICCHARGERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLICCHARGERow);
                return rowLICCHARGERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                LICCHARGEDataTable cln = ((LICCHARGEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LICCHARGEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnACCOUNT = base.Columns["ACCOUNT"];
                this.columnDAYS = base.Columns["DAYS"];
                this.columnDT_BEG = base.Columns["DT_BEG"];
                this.columnDT_END = base.Columns["DT_END"];
                this.columnGRAPHIC = base.Columns["GRAPHIC"];
                this.columnHOURS = base.Columns["HOURS"];
                this.columnINTT = base.Columns["INTT"];
                this.columnRPERCENT = base.Columns["RPERCENT"];
                this.columnRSUM = base.Columns["RSUM"];
                this.columnAUTOADD = base.Columns["AUTOADD"];
                this.columnCDVO = base.Columns["CDVO"];
                this.columnCDVO_NAME = base.Columns["CDVO_NAME"];
                this.columnCDVO_STR = base.Columns["CDVO_STR"];
                this.columnCLASSVO = base.Columns["CLASSVO"];
                this.columnCODE = base.Columns["CODE"];
                this.columnFILLTN = base.Columns["FILLTN"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnISCALCALL = base.Columns["ISCALCALL"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnISUNCHECK = base.Columns["ISUNCHECK"];
                this.columnVO_CONST = base.Columns["VO_CONST"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnACCOUNT = new global::System.Data.DataColumn("ACCOUNT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT);
                this.columnDAYS = new global::System.Data.DataColumn("DAYS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS);
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
                this.columnDT_END = new global::System.Data.DataColumn("DT_END", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_END);
                this.columnGRAPHIC = new global::System.Data.DataColumn("GRAPHIC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRAPHIC);
                this.columnHOURS = new global::System.Data.DataColumn("HOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS);
                this.columnINTT = new global::System.Data.DataColumn("INTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINTT);
                this.columnRPERCENT = new global::System.Data.DataColumn("RPERCENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPERCENT);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
                this.columnAUTOADD = new global::System.Data.DataColumn("AUTOADD", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTOADD);
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnCDVO_NAME = new global::System.Data.DataColumn("CDVO_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO_NAME);
                this.columnCDVO_STR = new global::System.Data.DataColumn("CDVO_STR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO_STR);
                this.columnCLASSVO = new global::System.Data.DataColumn("CLASSVO", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCLASSVO);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnFILLTN = new global::System.Data.DataColumn("FILLTN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFILLTN);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnISCALCALL = new global::System.Data.DataColumn("ISCALCALL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCALCALL);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                // An accrual comes unchanged (0), as the server's rows of a card (GetUnitTable) leave it at the default and the card reads it of each row.
                this.columnISCHANGE.DefaultValue = (short)0;
                this.columnISUNCHECK = new global::System.Data.DataColumn("ISUNCHECK", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISUNCHECK);
                // A new accrual of the card is no control row (NONE), as the server's SaveUnits reads it of each changed row.
                this.columnISUNCHECK.DefaultValue = (short)0;
                this.columnVO_CONST = new global::System.Data.DataColumn("VO_CONST", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVO_CONST);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCHARGERow NewLICCHARGERow() {
                return ((LICCHARGERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LICCHARGERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LICCHARGERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LICCHARGERowChanged != null)) {
                    this.LICCHARGERowChanged(this, new LICCHARGERowChangeEvent(((LICCHARGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LICCHARGERowChanging != null)) {
                    this.LICCHARGERowChanging(this, new LICCHARGERowChangeEvent(((LICCHARGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LICCHARGERowDeleted != null)) {
                    this.LICCHARGERowDeleted(this, new LICCHARGERowChangeEvent(((LICCHARGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LICCHARGERowDeleting != null)) {
                    this.LICCHARGERowDeleting(this, new LICCHARGERowChangeEvent(((LICCHARGERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLICCHARGERow(LICCHARGERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "LICCHARGEDataTable";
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
        public partial class LICDEDUCATEDataTable : global::System.Data.TypedTableBase<LICDEDUCATERow> {

            private global::System.Data.DataColumn columnACCOUNT;

            private global::System.Data.DataColumn columnCDVO;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDAYS;

            private global::System.Data.DataColumn columnDT_BEG;

            private global::System.Data.DataColumn columnDT_END;

            private global::System.Data.DataColumn columnGRAPHIC;

            private global::System.Data.DataColumn columnHOURS;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnISUNCHECK;

            private global::System.Data.DataColumn columnNAMERECIPIENT;

            private global::System.Data.DataColumn columnRPERCENT;

            private global::System.Data.DataColumn columnRSUM;

            private global::System.Data.DataColumn columnTINRECIPIENT;

            private global::System.Data.DataColumn columnCDVO_NAME;

            private global::System.Data.DataColumn columnCDVO_STR;

            private global::System.Data.DataColumn columnCLASSVO;

            private global::System.Data.DataColumn columnISCALCALL;

            private global::System.Data.DataColumn columnISCHANGE;

            private global::System.Data.DataColumn columnVO_CONST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICDEDUCATEDataTable() {
                this.TableName = "LICDEDUCATE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICDEDUCATEDataTable(global::System.Data.DataTable table) {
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
            protected LICDEDUCATEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ACCOUNTColumn {
                get {
                    return this.columnACCOUNT;
                }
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

            public global::System.Data.DataColumn GRAPHICColumn {
                get {
                    return this.columnGRAPHIC;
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

            public global::System.Data.DataColumn ISUNCHECKColumn {
                get {
                    return this.columnISUNCHECK;
                }
            }

            public global::System.Data.DataColumn NAMERECIPIENTColumn {
                get {
                    return this.columnNAMERECIPIENT;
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

            public global::System.Data.DataColumn TINRECIPIENTColumn {
                get {
                    return this.columnTINRECIPIENT;
                }
            }

            public global::System.Data.DataColumn CDVO_NAMEColumn {
                get {
                    return this.columnCDVO_NAME;
                }
            }

            public global::System.Data.DataColumn CDVO_STRColumn {
                get {
                    return this.columnCDVO_STR;
                }
            }

            public global::System.Data.DataColumn CLASSVOColumn {
                get {
                    return this.columnCLASSVO;
                }
            }

            public global::System.Data.DataColumn ISCALCALLColumn {
                get {
                    return this.columnISCALCALL;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
                }
            }

            public global::System.Data.DataColumn VO_CONSTColumn {
                get {
                    return this.columnVO_CONST;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public LICDEDUCATERow this[int index] {
                get {
                    return ((LICDEDUCATERow)(this.Rows[index]));
                }
            }

            public event LICDEDUCATERowChangeEventHandler LICDEDUCATERowChanging;

            public event LICDEDUCATERowChangeEventHandler LICDEDUCATERowChanged;

            public event LICDEDUCATERowChangeEventHandler LICDEDUCATERowDeleting;

            public event LICDEDUCATERowChangeEventHandler LICDEDUCATERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddLICDEDUCATERow(LICDEDUCATERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICDEDUCATERow AddLICDEDUCATERow(string ACCOUNT, int CDVO, int CODE, short DAYS, global::System.DateTime DT_BEG, global::System.DateTime DT_END, int GRAPHIC, double HOURS, long IDPERS, short ISUNCHECK, string NAMERECIPIENT, double RPERCENT, double RSUM, string TINRECIPIENT, string CDVO_NAME, string CDVO_STR, short CLASSVO, bool ISCALCALL, short ISCHANGE, bool VO_CONST) {
                LICDEDUCATERow rowLICDEDUCATERow = ((LICDEDUCATERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ACCOUNT,
                        CDVO,
                        CODE,
                        DAYS,
                        DT_BEG,
                        DT_END,
                        GRAPHIC,
                        HOURS,
                        IDPERS,
                        ISUNCHECK,
                        NAMERECIPIENT,
                        RPERCENT,
                        RSUM,
                        TINRECIPIENT,
                        CDVO_NAME,
                        CDVO_STR,
                        CLASSVO,
                        ISCALCALL,
                        ISCHANGE,
                        VO_CONST};
                rowLICDEDUCATERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLICDEDUCATERow);
                return rowLICDEDUCATERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                LICDEDUCATEDataTable cln = ((LICDEDUCATEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LICDEDUCATEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnACCOUNT = base.Columns["ACCOUNT"];
                this.columnCDVO = base.Columns["CDVO"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDAYS = base.Columns["DAYS"];
                this.columnDT_BEG = base.Columns["DT_BEG"];
                this.columnDT_END = base.Columns["DT_END"];
                this.columnGRAPHIC = base.Columns["GRAPHIC"];
                this.columnHOURS = base.Columns["HOURS"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnISUNCHECK = base.Columns["ISUNCHECK"];
                this.columnNAMERECIPIENT = base.Columns["NAMERECIPIENT"];
                this.columnRPERCENT = base.Columns["RPERCENT"];
                this.columnRSUM = base.Columns["RSUM"];
                this.columnTINRECIPIENT = base.Columns["TINRECIPIENT"];
                this.columnCDVO_NAME = base.Columns["CDVO_NAME"];
                this.columnCDVO_STR = base.Columns["CDVO_STR"];
                this.columnCLASSVO = base.Columns["CLASSVO"];
                this.columnISCALCALL = base.Columns["ISCALCALL"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnVO_CONST = base.Columns["VO_CONST"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnACCOUNT = new global::System.Data.DataColumn("ACCOUNT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCOUNT);
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDAYS = new global::System.Data.DataColumn("DAYS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS);
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
                this.columnDT_END = new global::System.Data.DataColumn("DT_END", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_END);
                this.columnGRAPHIC = new global::System.Data.DataColumn("GRAPHIC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRAPHIC);
                this.columnHOURS = new global::System.Data.DataColumn("HOURS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHOURS);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnISUNCHECK = new global::System.Data.DataColumn("ISUNCHECK", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISUNCHECK);
                this.columnNAMERECIPIENT = new global::System.Data.DataColumn("NAMERECIPIENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAMERECIPIENT);
                this.columnRPERCENT = new global::System.Data.DataColumn("RPERCENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPERCENT);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
                this.columnTINRECIPIENT = new global::System.Data.DataColumn("TINRECIPIENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTINRECIPIENT);
                this.columnCDVO_NAME = new global::System.Data.DataColumn("CDVO_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO_NAME);
                this.columnCDVO_STR = new global::System.Data.DataColumn("CDVO_STR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO_STR);
                this.columnCLASSVO = new global::System.Data.DataColumn("CLASSVO", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCLASSVO);
                this.columnISCALCALL = new global::System.Data.DataColumn("ISCALCALL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCALCALL);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                // A deduction comes unchanged (0), as the server's rows of a card (GetUnitTable) leave it at the default and the card reads it of each row.
                this.columnISCHANGE.DefaultValue = (short)0;
                this.columnVO_CONST = new global::System.Data.DataColumn("VO_CONST", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVO_CONST);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICDEDUCATERow NewLICDEDUCATERow() {
                return ((LICDEDUCATERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LICDEDUCATERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LICDEDUCATERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LICDEDUCATERowChanged != null)) {
                    this.LICDEDUCATERowChanged(this, new LICDEDUCATERowChangeEvent(((LICDEDUCATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LICDEDUCATERowChanging != null)) {
                    this.LICDEDUCATERowChanging(this, new LICDEDUCATERowChangeEvent(((LICDEDUCATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LICDEDUCATERowDeleted != null)) {
                    this.LICDEDUCATERowDeleted(this, new LICDEDUCATERowChangeEvent(((LICDEDUCATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LICDEDUCATERowDeleting != null)) {
                    this.LICDEDUCATERowDeleting(this, new LICDEDUCATERowChangeEvent(((LICDEDUCATERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLICDEDUCATERow(LICDEDUCATERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "LICDEDUCATEDataTable";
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
        public partial class LICFUNDDataTable : global::System.Data.TypedTableBase<LICFUNDRow> {

            private global::System.Data.DataColumn columnFD_CONST;

            private global::System.Data.DataColumn columnCDFD;

            private global::System.Data.DataColumn columnCDFD_NAME;

            private global::System.Data.DataColumn columnCDFD_STR;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnISCALCALL;

            private global::System.Data.DataColumn columnISCHANGE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICFUNDDataTable() {
                this.TableName = "LICFUND";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICFUNDDataTable(global::System.Data.DataTable table) {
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
            protected LICFUNDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CDFDColumn {
                get {
                    return this.columnCDFD;
                }
            }

            public global::System.Data.DataColumn CDFD_NAMEColumn {
                get {
                    return this.columnCDFD_NAME;
                }
            }

            public global::System.Data.DataColumn CDFD_STRColumn {
                get {
                    return this.columnCDFD_STR;
                }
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

            public global::System.Data.DataColumn ISCALCALLColumn {
                get {
                    return this.columnISCALCALL;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
                }
            }

            public global::System.Data.DataColumn FD_CONSTColumn {
                get {
                    return this.columnFD_CONST;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public LICFUNDRow this[int index] {
                get {
                    return ((LICFUNDRow)(this.Rows[index]));
                }
            }

            public event LICFUNDRowChangeEventHandler LICFUNDRowChanging;

            public event LICFUNDRowChangeEventHandler LICFUNDRowChanged;

            public event LICFUNDRowChangeEventHandler LICFUNDRowDeleting;

            public event LICFUNDRowChangeEventHandler LICFUNDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddLICFUNDRow(LICFUNDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICFUNDRow AddLICFUNDRow(int CDFD, string CDFD_NAME, string CDFD_STR, int CODE, long IDPERS, bool ISCALCALL, short ISCHANGE) {
                LICFUNDRow rowLICFUNDRow = ((LICFUNDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CDFD,
                        CDFD_NAME,
                        CDFD_STR,
                        CODE,
                        IDPERS,
                        ISCALCALL,
                        ISCHANGE};
                rowLICFUNDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLICFUNDRow);
                return rowLICFUNDRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                LICFUNDDataTable cln = ((LICFUNDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LICFUNDDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnFD_CONST = base.Columns["FD_CONST"];
                this.columnCDFD = base.Columns["CDFD"];
                this.columnCDFD_NAME = base.Columns["CDFD_NAME"];
                this.columnCDFD_STR = base.Columns["CDFD_STR"];
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnISCALCALL = base.Columns["ISCALCALL"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCDFD = new global::System.Data.DataColumn("CDFD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDFD);
                this.columnCDFD_NAME = new global::System.Data.DataColumn("CDFD_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDFD_NAME);
                this.columnCDFD_STR = new global::System.Data.DataColumn("CDFD_STR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDFD_STR);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnISCALCALL = new global::System.Data.DataColumn("ISCALCALL", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCALCALL);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                // A fund comes unchanged (0), as the server's rows of a card (GetUnitTable) leave it at the default and the card reads it of each row.
                this.columnISCHANGE.DefaultValue = (short)0;
                this.columnFD_CONST = new global::System.Data.DataColumn("FD_CONST", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFD_CONST);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICFUNDRow NewLICFUNDRow() {
                return ((LICFUNDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LICFUNDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LICFUNDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LICFUNDRowChanged != null)) {
                    this.LICFUNDRowChanged(this, new LICFUNDRowChangeEvent(((LICFUNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LICFUNDRowChanging != null)) {
                    this.LICFUNDRowChanging(this, new LICFUNDRowChangeEvent(((LICFUNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LICFUNDRowDeleted != null)) {
                    this.LICFUNDRowDeleted(this, new LICFUNDRowChangeEvent(((LICFUNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LICFUNDRowDeleting != null)) {
                    this.LICFUNDRowDeleting(this, new LICFUNDRowChangeEvent(((LICFUNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLICFUNDRow(LICFUNDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "LICFUNDDataTable";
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
        public partial class LICPILGIDataTable : global::System.Data.TypedTableBase<LICPILGIRow> {

            private global::System.Data.DataColumn columnDT_BEG;

            private global::System.Data.DataColumn columnDT_END;

            private global::System.Data.DataColumn columnCD_PRIV;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnISCHANGE;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICPILGIDataTable() {
                this.TableName = "LICPILGI";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICPILGIDataTable(global::System.Data.DataTable table) {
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
            protected LICPILGIDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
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

            public global::System.Data.DataColumn CD_PRIVColumn {
                get {
                    return this.columnCD_PRIV;
                }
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

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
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

            public LICPILGIRow this[int index] {
                get {
                    return ((LICPILGIRow)(this.Rows[index]));
                }
            }

            public event LICPILGIRowChangeEventHandler LICPILGIRowChanging;

            public event LICPILGIRowChangeEventHandler LICPILGIRowChanged;

            public event LICPILGIRowChangeEventHandler LICPILGIRowDeleting;

            public event LICPILGIRowChangeEventHandler LICPILGIRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddLICPILGIRow(LICPILGIRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICPILGIRow AddLICPILGIRow(global::System.DateTime DT_BEG, global::System.DateTime DT_END, int CD_PRIV, int CODE, long IDPERS, short ISCHANGE, string NAME) {
                LICPILGIRow rowLICPILGIRow = ((LICPILGIRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DT_BEG,
                        DT_END,
                        CD_PRIV,
                        CODE,
                        IDPERS,
                        ISCHANGE,
                        NAME};
                rowLICPILGIRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLICPILGIRow);
                return rowLICPILGIRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                LICPILGIDataTable cln = ((LICPILGIDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LICPILGIDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDT_BEG = base.Columns["DT_BEG"];
                this.columnDT_END = base.Columns["DT_END"];
                this.columnCD_PRIV = base.Columns["CD_PRIV"];
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
                this.columnDT_END = new global::System.Data.DataColumn("DT_END", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_END);
                this.columnCD_PRIV = new global::System.Data.DataColumn("CD_PRIV", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCD_PRIV);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                // A benefit comes unchanged (0), as the server's rows of a card (GetUnitTable) leave it at the default and the card reads it of each row.
                this.columnISCHANGE.DefaultValue = (short)0;
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICPILGIRow NewLICPILGIRow() {
                return ((LICPILGIRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LICPILGIRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LICPILGIRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LICPILGIRowChanged != null)) {
                    this.LICPILGIRowChanged(this, new LICPILGIRowChangeEvent(((LICPILGIRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LICPILGIRowChanging != null)) {
                    this.LICPILGIRowChanging(this, new LICPILGIRowChangeEvent(((LICPILGIRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LICPILGIRowDeleted != null)) {
                    this.LICPILGIRowDeleted(this, new LICPILGIRowChangeEvent(((LICPILGIRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LICPILGIRowDeleting != null)) {
                    this.LICPILGIRowDeleting(this, new LICPILGIRowChangeEvent(((LICPILGIRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLICPILGIRow(LICPILGIRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "LICPILGIDataTable";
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
        public partial class LICSENIORITYDataTable : global::System.Data.TypedTableBase<LICSENIORITYRow> {

            private global::System.Data.DataColumn columnDT_BEG;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnCD_SENIORITY;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDAYS;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnISCHANGE;

            private global::System.Data.DataColumn columnMONTHS;

            private global::System.Data.DataColumn columnYEARS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSENIORITYDataTable() {
                this.TableName = "LICSENIORITY";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICSENIORITYDataTable(global::System.Data.DataTable table) {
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
            protected LICSENIORITYDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn DT_BEGColumn {
                get {
                    return this.columnDT_BEG;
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

            public global::System.Data.DataColumn CD_SENIORITYColumn {
                get {
                    return this.columnCD_SENIORITY;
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

            public global::System.Data.DataColumn IDPERSColumn {
                get {
                    return this.columnIDPERS;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
                }
            }

            public global::System.Data.DataColumn MONTHSColumn {
                get {
                    return this.columnMONTHS;
                }
            }

            public global::System.Data.DataColumn YEARSColumn {
                get {
                    return this.columnYEARS;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public LICSENIORITYRow this[int index] {
                get {
                    return ((LICSENIORITYRow)(this.Rows[index]));
                }
            }

            public event LICSENIORITYRowChangeEventHandler LICSENIORITYRowChanging;

            public event LICSENIORITYRowChangeEventHandler LICSENIORITYRowChanged;

            public event LICSENIORITYRowChangeEventHandler LICSENIORITYRowDeleting;

            public event LICSENIORITYRowChangeEventHandler LICSENIORITYRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddLICSENIORITYRow(LICSENIORITYRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSENIORITYRow AddLICSENIORITYRow(global::System.DateTime DT_BEG, string NAME, int NUM, int CD_SENIORITY, int CODE, int DAYS, long IDPERS, short ISCHANGE, int MONTHS, int YEARS) {
                LICSENIORITYRow rowLICSENIORITYRow = ((LICSENIORITYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DT_BEG,
                        NAME,
                        NUM,
                        CD_SENIORITY,
                        CODE,
                        DAYS,
                        IDPERS,
                        ISCHANGE,
                        MONTHS,
                        YEARS};
                rowLICSENIORITYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLICSENIORITYRow);
                return rowLICSENIORITYRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                LICSENIORITYDataTable cln = ((LICSENIORITYDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LICSENIORITYDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDT_BEG = base.Columns["DT_BEG"];
                this.columnNAME = base.Columns["NAME"];
                this.columnNUM = base.Columns["NUM"];
                this.columnCD_SENIORITY = base.Columns["CD_SENIORITY"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDAYS = base.Columns["DAYS"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnMONTHS = base.Columns["MONTHS"];
                this.columnYEARS = base.Columns["YEARS"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnCD_SENIORITY = new global::System.Data.DataColumn("CD_SENIORITY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCD_SENIORITY);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDAYS = new global::System.Data.DataColumn("DAYS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                // A seniority period comes unchanged (0), as the server's rows of a card (GetUnitTable) leave it at the default and the card reads it of each row.
                this.columnISCHANGE.DefaultValue = (short)0;
                this.columnMONTHS = new global::System.Data.DataColumn("MONTHS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMONTHS);
                this.columnYEARS = new global::System.Data.DataColumn("YEARS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnYEARS);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSENIORITYRow NewLICSENIORITYRow() {
                return ((LICSENIORITYRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LICSENIORITYRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LICSENIORITYRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LICSENIORITYRowChanged != null)) {
                    this.LICSENIORITYRowChanged(this, new LICSENIORITYRowChangeEvent(((LICSENIORITYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LICSENIORITYRowChanging != null)) {
                    this.LICSENIORITYRowChanging(this, new LICSENIORITYRowChangeEvent(((LICSENIORITYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LICSENIORITYRowDeleted != null)) {
                    this.LICSENIORITYRowDeleted(this, new LICSENIORITYRowChangeEvent(((LICSENIORITYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LICSENIORITYRowDeleting != null)) {
                    this.LICSENIORITYRowDeleting(this, new LICSENIORITYRowChangeEvent(((LICSENIORITYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLICSENIORITYRow(LICSENIORITYRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "LICSENIORITYDataTable";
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
        public partial class INDPRICESRow : global::System.Data.DataRow {

            private INDPRICESDataTable tableINDPRICES;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal INDPRICESRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableINDPRICES = ((INDPRICESDataTable)(this.Table));
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableINDPRICES.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'INDPRICES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableINDPRICES.CODEColumn] = value;
                }
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableINDPRICES.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'INDPRICES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableINDPRICES.IDPERSColumn] = value;
                }
            }

            public global::System.DateTime DT_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableINDPRICES.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'INDPRICES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableINDPRICES.DT_BEGColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableINDPRICES.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'INDPRICES\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableINDPRICES.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableINDPRICES.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableINDPRICES.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableINDPRICES.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableINDPRICES.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableINDPRICES.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNull() {
                this[this.tableINDPRICES.DT_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableINDPRICES.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableINDPRICES.ISCHANGEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LICHISTORYRow : global::System.Data.DataRow {

            private LICHISTORYDataTable tableLICHISTORY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICHISTORYRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableLICHISTORY = ((LICHISTORYDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LICSCHETRow : global::System.Data.DataRow {

            private LICSCHETDataTable tableLICSCHET;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICSCHETRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableLICSCHET = ((LICSCHETDataTable)(this.Table));
            }

            public string SERDOC {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.SERDOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SERDOC\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.SERDOCColumn] = value;
                }
            }

            public bool IsSERDOCNull() {
                return this.IsNull(this.tableLICSCHET.SERDOCColumn);
            }

            public void SetSERDOCNull() {
                this[this.tableLICSCHET.SERDOCColumn] = global::System.Convert.DBNull;
            }

            public string NUMDOC {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.NUMDOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUMDOC\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NUMDOCColumn] = value;
                }
            }

            public bool IsNUMDOCNull() {
                return this.IsNull(this.tableLICSCHET.NUMDOCColumn);
            }

            public void SetNUMDOCNull() {
                this[this.tableLICSCHET.NUMDOCColumn] = global::System.Convert.DBNull;
            }

            public string VYDDOC {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.VYDDOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VYDDOC\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.VYDDOCColumn] = value;
                }
            }

            public bool IsVYDDOCNull() {
                return this.IsNull(this.tableLICSCHET.VYDDOCColumn);
            }

            public void SetVYDDOCNull() {
                this[this.tableLICSCHET.VYDDOCColumn] = global::System.Convert.DBNull;
            }

            public System.DateTime DATEDOC {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableLICSCHET.DATEDOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEDOC\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DATEDOCColumn] = value;
                }
            }

            public bool IsDATEDOCNull() {
                return this.IsNull(this.tableLICSCHET.DATEDOCColumn);
            }

            public void SetDATEDOCNull() {
                this[this.tableLICSCHET.DATEDOCColumn] = global::System.Convert.DBNull;
            }

            public string NUMTEL {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.NUMTELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUMTEL\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NUMTELColumn] = value;
                }
            }

            public bool IsNUMTELNull() {
                return this.IsNull(this.tableLICSCHET.NUMTELColumn);
            }

            public void SetNUMTELNull() {
                this[this.tableLICSCHET.NUMTELColumn] = global::System.Convert.DBNull;
            }

            public string ADDR {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.ADDRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADDR\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.ADDRColumn] = value;
                }
            }

            public bool IsADDRNull() {
                return this.IsNull(this.tableLICSCHET.ADDRColumn);
            }

            public void SetADDRNull() {
                this[this.tableLICSCHET.ADDRColumn] = global::System.Convert.DBNull;
            }

            public int SHARED {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.SHAREDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SHARED\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.SHAREDColumn] = value;
                }
            }

            public bool IsSHAREDNull() {
                return this.IsNull(this.tableLICSCHET.SHAREDColumn);
            }

            public void SetSHAREDNull() {
                this[this.tableLICSCHET.SHAREDColumn] = global::System.Convert.DBNull;
            }

            public int WOFEE {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.WOFEEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WOFEE\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.WOFEEColumn] = value;
                }
            }

            public bool IsWOFEENull() {
                return this.IsNull(this.tableLICSCHET.WOFEEColumn);
            }

            public void SetWOFEENull() {
                this[this.tableLICSCHET.WOFEEColumn] = global::System.Convert.DBNull;
            }

            public int WORKBOOK {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.WORKBOOKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WORKBOOK\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.WORKBOOKColumn] = value;
                }
            }

            public bool IsWORKBOOKNull() {
                return this.IsNull(this.tableLICSCHET.WORKBOOKColumn);
            }

            public void SetWORKBOOKNull() {
                this[this.tableLICSCHET.WORKBOOKColumn] = global::System.Convert.DBNull;
            }

            public int NOTUSED {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.NOTUSEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTUSED\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NOTUSEDColumn] = value;
                }
            }

            public bool IsNOTUSEDNull() {
                return this.IsNull(this.tableLICSCHET.NOTUSEDColumn);
            }

            public void SetNOTUSEDNull() {
                this[this.tableLICSCHET.NOTUSEDColumn] = global::System.Convert.DBNull;
            }

            public int SPFU {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.SPFUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SPFU\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.SPFUColumn] = value;
                }
            }

            public bool IsSPFUNull() {
                return this.IsNull(this.tableLICSCHET.SPFUColumn);
            }

            public void SetSPFUNull() {
                this[this.tableLICSCHET.SPFUColumn] = global::System.Convert.DBNull;
            }

            public int SPD {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.SPDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SPD\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.SPDColumn] = value;
                }
            }

            public bool IsSPDNull() {
                return this.IsNull(this.tableLICSCHET.SPDColumn);
            }

            public void SetSPDNull() {
                this[this.tableLICSCHET.SPDColumn] = global::System.Convert.DBNull;
            }

            public int NRC {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.NRCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NRC\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NRCColumn] = value;
                }
            }

            public bool IsNRCNull() {
                return this.IsNull(this.tableLICSCHET.NRCColumn);
            }

            public void SetNRCNull() {
                this[this.tableLICSCHET.NRCColumn] = global::System.Convert.DBNull;
            }

            public int NEWRM {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.NEWRMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NEWRM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NEWRMColumn] = value;
                }
            }

            public bool IsNEWRMNull() {
                return this.IsNull(this.tableLICSCHET.NEWRMColumn);
            }

            public void SetNEWRMNull() {
                this[this.tableLICSCHET.NEWRMColumn] = global::System.Convert.DBNull;
            }

            public string EMAIL {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.EMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EMAIL\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.EMAILColumn] = value;
                }
            }

            public bool IsEMAILNull() {
                return this.IsNull(this.tableLICSCHET.EMAILColumn);
            }

            public void SetEMAILNull() {
                this[this.tableLICSCHET.EMAILColumn] = global::System.Convert.DBNull;
            }

            public string MOBTEL {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.MOBTELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MOBTEL\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.MOBTELColumn] = value;
                }
            }

            public bool IsMOBTELNull() {
                return this.IsNull(this.tableLICSCHET.MOBTELColumn);
            }

            public void SetMOBTELNull() {
                this[this.tableLICSCHET.MOBTELColumn] = global::System.Convert.DBNull;
            }

            public int USEMOB {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.USEMOBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USEMOB\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.USEMOBColumn] = value;
                }
            }

            public bool IsUSEMOBNull() {
                return this.IsNull(this.tableLICSCHET.USEMOBColumn);
            }

            public void SetUSEMOBNull() {
                this[this.tableLICSCHET.USEMOBColumn] = global::System.Convert.DBNull;
            }

            public string CERTNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.CERTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CERTNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.CERTNAMEColumn] = value;
                }
            }

            public bool IsCERTNAMENull() {
                return this.IsNull(this.tableLICSCHET.CERTNAMEColumn);
            }

            public void SetCERTNAMENull() {
                this[this.tableLICSCHET.CERTNAMEColumn] = global::System.Convert.DBNull;
            }

            public bool UKR_GROMAD {
                get {
                    try {
                        return ((bool)(this[this.tableLICSCHET.UKR_GROMADColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'UKR_GROMAD\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.UKR_GROMADColumn] = value;
                }
            }

            public bool IsUKR_GROMADNull() {
                return this.IsNull(this.tableLICSCHET.UKR_GROMADColumn);
            }

            public void SetUKR_GROMADNull() {
                this[this.tableLICSCHET.UKR_GROMADColumn] = global::System.Convert.DBNull;
            }

            public string NPENS {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.NPENSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NPENS\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NPENSColumn] = value;
                }
            }

            public bool IsNPENSNull() {
                return this.IsNull(this.tableLICSCHET.NPENSColumn);
            }

            public void SetNPENSNull() {
                this[this.tableLICSCHET.NPENSColumn] = global::System.Convert.DBNull;
            }

            public System.DateTime DT_PENS {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableLICSCHET.DT_PENSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_PENS\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DT_PENSColumn] = value;
                }
            }

            public bool IsDT_PENSNull() {
                return this.IsNull(this.tableLICSCHET.DT_PENSColumn);
            }

            public void SetDT_PENSNull() {
                this[this.tableLICSCHET.DT_PENSColumn] = global::System.Convert.DBNull;
            }

            public short CATPENS {
                get {
                    try {
                        return ((short)(this[this.tableLICSCHET.CATPENSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CATPENS\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.CATPENSColumn] = value;
                }
            }

            public bool IsCATPENSNull() {
                return this.IsNull(this.tableLICSCHET.CATPENSColumn);
            }

            public void SetCATPENSNull() {
                this[this.tableLICSCHET.CATPENSColumn] = global::System.Convert.DBNull;
            }

            public System.DateTime DT_RECALC {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableLICSCHET.DT_RECALCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RECALC\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DT_RECALCColumn] = value;
                }
            }

            public bool IsDT_RECALCNull() {
                return this.IsNull(this.tableLICSCHET.DT_RECALCColumn);
            }

            public void SetDT_RECALCNull() {
                this[this.tableLICSCHET.DT_RECALCColumn] = global::System.Convert.DBNull;
            }

            public short PRIVDOX {
                get {
                    try {
                        return ((short)(this[this.tableLICSCHET.PRIVDOXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRIVDOX\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.PRIVDOXColumn] = value;
                }
            }

            public bool IsPRIVDOXNull() {
                return this.IsNull(this.tableLICSCHET.PRIVDOXColumn);
            }

            public void SetPRIVDOXNull() {
                this[this.tableLICSCHET.PRIVDOXColumn] = global::System.Convert.DBNull;
            }

            public string NAKAZPR {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.NAKAZPRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAKAZPR\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NAKAZPRColumn] = value;
                }
            }

            public bool IsNAKAZPRNull() {
                return this.IsNull(this.tableLICSCHET.NAKAZPRColumn);
            }

            public void SetNAKAZPRNull() {
                this[this.tableLICSCHET.NAKAZPRColumn] = global::System.Convert.DBNull;
            }

            public System.DateTime DATEPR {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableLICSCHET.DATEPRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEPR\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DATEPRColumn] = value;
                }
            }

            public bool IsDATEPRNull() {
                return this.IsNull(this.tableLICSCHET.DATEPRColumn);
            }

            public void SetDATEPRNull() {
                this[this.tableLICSCHET.DATEPRColumn] = global::System.Convert.DBNull;
            }

            public string NAKAZZV {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.NAKAZZVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAKAZZV\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NAKAZZVColumn] = value;
                }
            }

            public bool IsNAKAZZVNull() {
                return this.IsNull(this.tableLICSCHET.NAKAZZVColumn);
            }

            public void SetNAKAZZVNull() {
                this[this.tableLICSCHET.NAKAZZVColumn] = global::System.Convert.DBNull;
            }

            public System.DateTime DATEZV {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableLICSCHET.DATEZVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEZV\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DATEZVColumn] = value;
                }
            }

            public bool IsDATEZVNull() {
                return this.IsNull(this.tableLICSCHET.DATEZVColumn);
            }

            public void SetDATEZVNull() {
                this[this.tableLICSCHET.DATEZVColumn] = global::System.Convert.DBNull;
            }

            public string UNIQEDR {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.UNIQEDRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'UNIQEDR\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.UNIQEDRColumn] = value;
                }
            }

            public bool IsUNIQEDRNull() {
                return this.IsNull(this.tableLICSCHET.UNIQEDRColumn);
            }

            public void SetUNIQEDRNull() {
                this[this.tableLICSCHET.UNIQEDRColumn] = global::System.Convert.DBNull;
            }

            public int ACCEXPENSES {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.ACCEXPENSESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCEXPENSES\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.ACCEXPENSESColumn] = value;
                }
            }

            public string ACCEXPENSESNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.ACCEXPENSESNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCEXPENSESNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.ACCEXPENSESNAMEColumn] = value;
                }
            }

            public string ACCEXPENSESNUM {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.ACCEXPENSESNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCEXPENSESNUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.ACCEXPENSESNUMColumn] = value;
                }
            }

            public global::System.DateTime BIRTHDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICSCHET.BIRTHDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BIRTHDATE\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.BIRTHDATEColumn] = value;
                }
            }

            public string CDVOCHAR {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.CDVOCHARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVOCHAR\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.CDVOCHARColumn] = value;
                }
            }

            public int CDVO {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.CDVOColumn] = value;
                }
            }

            public string CDVONAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.CDVONAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVONAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.CDVONAMEColumn] = value;
                }
            }

            public int CODE {
                get {
                    return ((int)(this[this.tableLICSCHET.CODEColumn]));
                }
                set {
                    this[this.tableLICSCHET.CODEColumn] = value;
                }
            }

            public global::System.DateTime DATEADD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICSCHET.DATEADDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEADD\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DATEADDColumn] = value;
                }
            }

            public global::System.DateTime DATEEND {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICSCHET.DATEENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEEND\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DATEENDColumn] = value;
                }
            }

            public int DEPID {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.DEPIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPID\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DEPIDColumn] = value;
                }
            }

            public string DEPNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.DEPNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DEPNAMEColumn] = value;
                }
            }

            public string DEPNUM {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.DEPNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPNUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DEPNUMColumn] = value;
                }
            }

            public int DIFF {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.DIFFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DIFF\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DIFFColumn] = value;
                }
            }

            public string DIFFNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.DIFFNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DIFFNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DIFFNAMEColumn] = value;
                }
            }

            public int DIFFNUM {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.DIFFNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DIFFNUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DIFFNUMColumn] = value;
                }
            }

            public double DIFFSUM {
                get {
                    try {
                        return ((double)(this[this.tableLICSCHET.DIFFSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DIFFSUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DIFFSUMColumn] = value;
                }
            }

            public long DOCCODE {
                get {
                    try {
                        return ((long)(this[this.tableLICSCHET.DOCCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCCODE\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DOCCODEColumn] = value;
                }
            }

            public string DOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.DOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DOCNAMEColumn] = value;
                }
            }

            public string DRFO {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.DRFOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DRFO\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DRFOColumn] = value;
                }
            }

            public global::System.DateTime DT_EDIT {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICSCHET.DT_EDITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_EDIT\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.DT_EDITColumn] = value;
                }
            }

            public string EDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.EDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EDRPOU\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.EDRPOUColumn] = value;
                }
            }

            public string FIRSTNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.FIRSTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRSTNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.FIRSTNAMEColumn] = value;
                }
            }

            public int GRAPHIC {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.GRAPHICColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRAPHIC\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.GRAPHICColumn] = value;
                }
            }

            public string GRAPHICNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.GRAPHICNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRAPHICNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.GRAPHICNAMEColumn] = value;
                }
            }

            public int GRAPHICNUM {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.GRAPHICNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRAPHICNUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.GRAPHICNUMColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableLICSCHET.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.IDORGColumn] = value;
                }
            }

            public short INVALID {
                get {
                    try {
                        return ((short)(this[this.tableLICSCHET.INVALIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INVALID\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.INVALIDColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableLICSCHET.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.ISCHANGEColumn] = value;
                }
            }

            public string LASTNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.LASTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LASTNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.LASTNAMEColumn] = value;
                }
            }

            public string MIDDLENAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.MIDDLENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MIDDLENAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.MIDDLENAMEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NAMEColumn] = value;
                }
            }

            public string NAMED {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.NAMEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAMED\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NAMEDColumn] = value;
                }
            }

            public string NAMER {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.NAMERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAMER\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NAMERColumn] = value;
                }
            }

            public short NOTINDEXING {
                get {
                    try {
                        return ((short)(this[this.tableLICSCHET.NOTINDEXINGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTINDEXING\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NOTINDEXINGColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.NUMColumn] = value;
                }
            }

            public int PAYNPP {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.PAYNPPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PAYNPP\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.PAYNPPColumn] = value;
                }
            }

            public string POSTNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.POSTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POSTNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.POSTNAMEColumn] = value;
                }
            }

            public int PROFY {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.PROFYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROFY\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.PROFYColumn] = value;
                }
            }

            public string PROFYNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.PROFYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROFYNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.PROFYNAMEColumn] = value;
                }
            }

            public int PROFYNUM {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.PROFYNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROFYNUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.PROFYNUMColumn] = value;
                }
            }

            public double PROFYSUM {
                get {
                    try {
                        return ((double)(this[this.tableLICSCHET.PROFYSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROFYSUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.PROFYSUMColumn] = value;
                }
            }

            public int QUALIF {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.QUALIFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'QUALIF\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.QUALIFColumn] = value;
                }
            }

            public string QUALIFNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.QUALIFNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'QUALIFNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.QUALIFNAMEColumn] = value;
                }
            }

            public int QUALIFNUM {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.QUALIFNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'QUALIFNUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.QUALIFNUMColumn] = value;
                }
            }

            public double QUALIFSUM {
                get {
                    try {
                        return ((double)(this[this.tableLICSCHET.QUALIFSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'QUALIFSUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.QUALIFSUMColumn] = value;
                }
            }

            public int RANK {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.RANKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RANK\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.RANKColumn] = value;
                }
            }

            public string RANKNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.RANKNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RANKNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.RANKNAMEColumn] = value;
                }
            }

            public int RANKNUM {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.RANKNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RANKNUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.RANKNUMColumn] = value;
                }
            }

            public double RANKSUM {
                get {
                    try {
                        return ((double)(this[this.tableLICSCHET.RANKSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RANKSUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.RANKSUMColumn] = value;
                }
            }

            public string REASONSZV {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.REASONSZVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REASONSZV\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.REASONSZVColumn] = value;
                }
            }

            public short RISEMINZP {
                get {
                    try {
                        return ((short)(this[this.tableLICSCHET.RISEMINZPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RISEMINZP\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.RISEMINZPColumn] = value;
                }
            }

            public string RNSTRAX {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.RNSTRAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RNSTRAX\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.RNSTRAXColumn] = value;
                }
            }

            public double SALARY {
                get {
                    try {
                        return ((double)(this[this.tableLICSCHET.SALARYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SALARY\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.SALARYColumn] = value;
                }
            }

            public int SEX {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.SEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SEX\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.SEXColumn] = value;
                }
            }

            public string SEXNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.SEXNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SEXNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.SEXNAMEColumn] = value;
                }
            }

            public int SPSOST {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.SPSOSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SPSOST\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.SPSOSTColumn] = value;
                }
            }

            public string SPSOSTNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.SPSOSTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SPSOSTNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.SPSOSTNAMEColumn] = value;
                }
            }

            public int SPSOSTNUM {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.SPSOSTNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SPSOSTNUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.SPSOSTNUMColumn] = value;
                }
            }

            public int SPSOSTTYPE {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.SPSOSTTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SPSOSTTYPE\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.SPSOSTTYPEColumn] = value;
                }
            }

            public int STSTRAX {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.STSTRAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STSTRAX\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.STSTRAXColumn] = value;
                }
            }

            public string TAXINSPNUM {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.TAXINSPNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAXINSPNUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.TAXINSPNUMColumn] = value;
                }
            }

            public int TITLE {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.TITLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TITLE\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.TITLEColumn] = value;
                }
            }

            public string TITLENAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.TITLENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TITLENAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.TITLENAMEColumn] = value;
                }
            }

            public int TITLENUM {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.TITLENUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TITLENUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.TITLENUMColumn] = value;
                }
            }

            public double TITLESUM {
                get {
                    try {
                        return ((double)(this[this.tableLICSCHET.TITLESUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TITLESUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.TITLESUMColumn] = value;
                }
            }

            public int TN {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.TNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TN\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.TNColumn] = value;
                }
            }

            public bool CHECK {
                get {
                    try {
                        return ((bool)(this[this.tableLICSCHET.CHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECK\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.CHECKColumn] = value;
                }
            }

            public int POST {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.POSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POST\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.POSTColumn] = value;
                }
            }

            public string POSTNUM {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.POSTNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POSTNUM\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.POSTNUMColumn] = value;
                }
            }

            public short PRIVCHRN {
                get {
                    try {
                        return ((short)(this[this.tableLICSCHET.PRIVCHRNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRIVCHRN\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.PRIVCHRNColumn] = value;
                }
            }

            public string ACCOUNT {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.ACCOUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCOUNT\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.ACCOUNTColumn] = value;
                }
            }

            public int IDACCOUNT {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHET.IDACCOUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDACCOUNT\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.IDACCOUNTColumn] = value;
                }
            }

            public string PROFKP {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.PROFKPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROFKP\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.PROFKPColumn] = value;
                }
            }

            public string PROFNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.PROFNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROFNAME\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.PROFNAMEColumn] = value;
                }
            }

            public string PROFZKPP {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHET.PROFZKPPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROFZKPP\' в таблице \'LICSCHET\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHET.PROFZKPPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCEXPENSESNull() {
                return this.IsNull(this.tableLICSCHET.ACCEXPENSESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCEXPENSESNull() {
                this[this.tableLICSCHET.ACCEXPENSESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCEXPENSESNAMENull() {
                return this.IsNull(this.tableLICSCHET.ACCEXPENSESNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCEXPENSESNAMENull() {
                this[this.tableLICSCHET.ACCEXPENSESNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCEXPENSESNUMNull() {
                return this.IsNull(this.tableLICSCHET.ACCEXPENSESNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCEXPENSESNUMNull() {
                this[this.tableLICSCHET.ACCEXPENSESNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBIRTHDATENull() {
                return this.IsNull(this.tableLICSCHET.BIRTHDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBIRTHDATENull() {
                this[this.tableLICSCHET.BIRTHDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVOCHARNull() {
                return this.IsNull(this.tableLICSCHET.CDVOCHARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVOCHARNull() {
                this[this.tableLICSCHET.CDVOCHARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableLICSCHET.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableLICSCHET.CDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONAMENull() {
                return this.IsNull(this.tableLICSCHET.CDVONAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONAMENull() {
                this[this.tableLICSCHET.CDVONAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEADDNull() {
                return this.IsNull(this.tableLICSCHET.DATEADDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEADDNull() {
                this[this.tableLICSCHET.DATEADDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEENDNull() {
                return this.IsNull(this.tableLICSCHET.DATEENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEENDNull() {
                this[this.tableLICSCHET.DATEENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPIDNull() {
                return this.IsNull(this.tableLICSCHET.DEPIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPIDNull() {
                this[this.tableLICSCHET.DEPIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPNAMENull() {
                return this.IsNull(this.tableLICSCHET.DEPNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPNAMENull() {
                this[this.tableLICSCHET.DEPNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPNUMNull() {
                return this.IsNull(this.tableLICSCHET.DEPNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPNUMNull() {
                this[this.tableLICSCHET.DEPNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDIFFNull() {
                return this.IsNull(this.tableLICSCHET.DIFFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDIFFNull() {
                this[this.tableLICSCHET.DIFFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDIFFNAMENull() {
                return this.IsNull(this.tableLICSCHET.DIFFNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDIFFNAMENull() {
                this[this.tableLICSCHET.DIFFNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDIFFNUMNull() {
                return this.IsNull(this.tableLICSCHET.DIFFNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDIFFNUMNull() {
                this[this.tableLICSCHET.DIFFNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDIFFSUMNull() {
                return this.IsNull(this.tableLICSCHET.DIFFSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDIFFSUMNull() {
                this[this.tableLICSCHET.DIFFSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCCODENull() {
                return this.IsNull(this.tableLICSCHET.DOCCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCCODENull() {
                this[this.tableLICSCHET.DOCCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNAMENull() {
                return this.IsNull(this.tableLICSCHET.DOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNAMENull() {
                this[this.tableLICSCHET.DOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDRFONull() {
                return this.IsNull(this.tableLICSCHET.DRFOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDRFONull() {
                this[this.tableLICSCHET.DRFOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_EDITNull() {
                return this.IsNull(this.tableLICSCHET.DT_EDITColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_EDITNull() {
                this[this.tableLICSCHET.DT_EDITColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEDRPOUNull() {
                return this.IsNull(this.tableLICSCHET.EDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEDRPOUNull() {
                this[this.tableLICSCHET.EDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRSTNAMENull() {
                return this.IsNull(this.tableLICSCHET.FIRSTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRSTNAMENull() {
                this[this.tableLICSCHET.FIRSTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRAPHICNull() {
                return this.IsNull(this.tableLICSCHET.GRAPHICColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRAPHICNull() {
                this[this.tableLICSCHET.GRAPHICColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRAPHICNAMENull() {
                return this.IsNull(this.tableLICSCHET.GRAPHICNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRAPHICNAMENull() {
                this[this.tableLICSCHET.GRAPHICNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRAPHICNUMNull() {
                return this.IsNull(this.tableLICSCHET.GRAPHICNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRAPHICNUMNull() {
                this[this.tableLICSCHET.GRAPHICNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableLICSCHET.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableLICSCHET.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINVALIDNull() {
                return this.IsNull(this.tableLICSCHET.INVALIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINVALIDNull() {
                this[this.tableLICSCHET.INVALIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableLICSCHET.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableLICSCHET.ISCHANGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLASTNAMENull() {
                return this.IsNull(this.tableLICSCHET.LASTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLASTNAMENull() {
                this[this.tableLICSCHET.LASTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMIDDLENAMENull() {
                return this.IsNull(this.tableLICSCHET.MIDDLENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMIDDLENAMENull() {
                this[this.tableLICSCHET.MIDDLENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableLICSCHET.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableLICSCHET.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMEDNull() {
                return this.IsNull(this.tableLICSCHET.NAMEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMEDNull() {
                this[this.tableLICSCHET.NAMEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMERNull() {
                return this.IsNull(this.tableLICSCHET.NAMERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMERNull() {
                this[this.tableLICSCHET.NAMERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNOTINDEXINGNull() {
                return this.IsNull(this.tableLICSCHET.NOTINDEXINGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNOTINDEXINGNull() {
                this[this.tableLICSCHET.NOTINDEXINGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableLICSCHET.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableLICSCHET.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPAYNPPNull() {
                return this.IsNull(this.tableLICSCHET.PAYNPPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPAYNPPNull() {
                this[this.tableLICSCHET.PAYNPPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPOSTNAMENull() {
                return this.IsNull(this.tableLICSCHET.POSTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPOSTNAMENull() {
                this[this.tableLICSCHET.POSTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROFYNull() {
                return this.IsNull(this.tableLICSCHET.PROFYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROFYNull() {
                this[this.tableLICSCHET.PROFYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROFYNAMENull() {
                return this.IsNull(this.tableLICSCHET.PROFYNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROFYNAMENull() {
                this[this.tableLICSCHET.PROFYNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROFYNUMNull() {
                return this.IsNull(this.tableLICSCHET.PROFYNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROFYNUMNull() {
                this[this.tableLICSCHET.PROFYNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROFYSUMNull() {
                return this.IsNull(this.tableLICSCHET.PROFYSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROFYSUMNull() {
                this[this.tableLICSCHET.PROFYSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsQUALIFNull() {
                return this.IsNull(this.tableLICSCHET.QUALIFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetQUALIFNull() {
                this[this.tableLICSCHET.QUALIFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsQUALIFNAMENull() {
                return this.IsNull(this.tableLICSCHET.QUALIFNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetQUALIFNAMENull() {
                this[this.tableLICSCHET.QUALIFNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsQUALIFNUMNull() {
                return this.IsNull(this.tableLICSCHET.QUALIFNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetQUALIFNUMNull() {
                this[this.tableLICSCHET.QUALIFNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsQUALIFSUMNull() {
                return this.IsNull(this.tableLICSCHET.QUALIFSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetQUALIFSUMNull() {
                this[this.tableLICSCHET.QUALIFSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRANKNull() {
                return this.IsNull(this.tableLICSCHET.RANKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRANKNull() {
                this[this.tableLICSCHET.RANKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRANKNAMENull() {
                return this.IsNull(this.tableLICSCHET.RANKNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRANKNAMENull() {
                this[this.tableLICSCHET.RANKNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRANKNUMNull() {
                return this.IsNull(this.tableLICSCHET.RANKNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRANKNUMNull() {
                this[this.tableLICSCHET.RANKNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRANKSUMNull() {
                return this.IsNull(this.tableLICSCHET.RANKSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRANKSUMNull() {
                this[this.tableLICSCHET.RANKSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREASONSZVNull() {
                return this.IsNull(this.tableLICSCHET.REASONSZVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREASONSZVNull() {
                this[this.tableLICSCHET.REASONSZVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRISEMINZPNull() {
                return this.IsNull(this.tableLICSCHET.RISEMINZPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRISEMINZPNull() {
                this[this.tableLICSCHET.RISEMINZPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRNSTRAXNull() {
                return this.IsNull(this.tableLICSCHET.RNSTRAXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRNSTRAXNull() {
                this[this.tableLICSCHET.RNSTRAXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSALARYNull() {
                return this.IsNull(this.tableLICSCHET.SALARYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSALARYNull() {
                this[this.tableLICSCHET.SALARYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSEXNull() {
                return this.IsNull(this.tableLICSCHET.SEXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSEXNull() {
                this[this.tableLICSCHET.SEXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSEXNAMENull() {
                return this.IsNull(this.tableLICSCHET.SEXNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSEXNAMENull() {
                this[this.tableLICSCHET.SEXNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSPSOSTNull() {
                return this.IsNull(this.tableLICSCHET.SPSOSTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSPSOSTNull() {
                this[this.tableLICSCHET.SPSOSTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSPSOSTNAMENull() {
                return this.IsNull(this.tableLICSCHET.SPSOSTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSPSOSTNAMENull() {
                this[this.tableLICSCHET.SPSOSTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSPSOSTNUMNull() {
                return this.IsNull(this.tableLICSCHET.SPSOSTNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSPSOSTNUMNull() {
                this[this.tableLICSCHET.SPSOSTNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSPSOSTTYPENull() {
                return this.IsNull(this.tableLICSCHET.SPSOSTTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSPSOSTTYPENull() {
                this[this.tableLICSCHET.SPSOSTTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTSTRAXNull() {
                return this.IsNull(this.tableLICSCHET.STSTRAXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTSTRAXNull() {
                this[this.tableLICSCHET.STSTRAXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAXINSPNUMNull() {
                return this.IsNull(this.tableLICSCHET.TAXINSPNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAXINSPNUMNull() {
                this[this.tableLICSCHET.TAXINSPNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTITLENull() {
                return this.IsNull(this.tableLICSCHET.TITLEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTITLENull() {
                this[this.tableLICSCHET.TITLEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTITLENAMENull() {
                return this.IsNull(this.tableLICSCHET.TITLENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTITLENAMENull() {
                this[this.tableLICSCHET.TITLENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTITLENUMNull() {
                return this.IsNull(this.tableLICSCHET.TITLENUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTITLENUMNull() {
                this[this.tableLICSCHET.TITLENUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTITLESUMNull() {
                return this.IsNull(this.tableLICSCHET.TITLESUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTITLESUMNull() {
                this[this.tableLICSCHET.TITLESUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTNNull() {
                return this.IsNull(this.tableLICSCHET.TNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTNNull() {
                this[this.tableLICSCHET.TNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKNull() {
                return this.IsNull(this.tableLICSCHET.CHECKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKNull() {
                this[this.tableLICSCHET.CHECKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPOSTNull() {
                return this.IsNull(this.tableLICSCHET.POSTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPOSTNull() {
                this[this.tableLICSCHET.POSTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPOSTNUMNull() {
                return this.IsNull(this.tableLICSCHET.POSTNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPOSTNUMNull() {
                this[this.tableLICSCHET.POSTNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRIVCHRNNull() {
                return this.IsNull(this.tableLICSCHET.PRIVCHRNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRIVCHRNNull() {
                this[this.tableLICSCHET.PRIVCHRNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCOUNTNull() {
                return this.IsNull(this.tableLICSCHET.ACCOUNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCOUNTNull() {
                this[this.tableLICSCHET.ACCOUNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDACCOUNTNull() {
                return this.IsNull(this.tableLICSCHET.IDACCOUNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDACCOUNTNull() {
                this[this.tableLICSCHET.IDACCOUNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROFKPNull() {
                return this.IsNull(this.tableLICSCHET.PROFKPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROFKPNull() {
                this[this.tableLICSCHET.PROFKPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROFNAMENull() {
                return this.IsNull(this.tableLICSCHET.PROFNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROFNAMENull() {
                this[this.tableLICSCHET.PROFNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROFZKPPNull() {
                return this.IsNull(this.tableLICSCHET.PROFZKPPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROFZKPPNull() {
                this[this.tableLICSCHET.PROFZKPPColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ACCOUNTRow : global::System.Data.DataRow {

            private ACCOUNTDataTable tableACCOUNT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ACCOUNTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACCOUNT = ((ACCOUNTDataTable)(this.Table));
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableACCOUNT.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'ACCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNT.IDPERSColumn] = value;
                }
            }

            public bool IsIDPERSNull() {
                return this.IsNull(this.tableACCOUNT.IDPERSColumn);
            }

            public void SetIDPERSNull() {
                this[this.tableACCOUNT.IDPERSColumn] = global::System.Convert.DBNull;
            }

            public System.DateTime DT_RP {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableACCOUNT.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'ACCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNT.DT_RPColumn] = value;
                }
            }

            public bool IsDT_RPNull() {
                return this.IsNull(this.tableACCOUNT.DT_RPColumn);
            }

            public void SetDT_RPNull() {
                this[this.tableACCOUNT.DT_RPColumn] = global::System.Convert.DBNull;
            }

            public int BANK {
                get {
                    try {
                        return ((int)(this[this.tableACCOUNT.BANKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANK\' в таблице \'ACCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNT.BANKColumn] = value;
                }
            }

            public bool IsBANKNull() {
                return this.IsNull(this.tableACCOUNT.BANKColumn);
            }

            public void SetBANKNull() {
                this[this.tableACCOUNT.BANKColumn] = global::System.Convert.DBNull;
            }

            public string BANKNUM {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNT.BANKNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANKNUM\' в таблице \'ACCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNT.BANKNUMColumn] = value;
                }
            }

            public bool IsBANKNUMNull() {
                return this.IsNull(this.tableACCOUNT.BANKNUMColumn);
            }

            public void SetBANKNUMNull() {
                this[this.tableACCOUNT.BANKNUMColumn] = global::System.Convert.DBNull;
            }

            public string BANKNAME {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNT.BANKNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANKNAME\' в таблице \'ACCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNT.BANKNAMEColumn] = value;
                }
            }

            public bool IsBANKNAMENull() {
                return this.IsNull(this.tableACCOUNT.BANKNAMEColumn);
            }

            public void SetBANKNAMENull() {
                this[this.tableACCOUNT.BANKNAMEColumn] = global::System.Convert.DBNull;
            }

            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableACCOUNT.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'ACCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNT.RSUMColumn] = value;
                }
            }

            public bool IsRSUMNull() {
                return this.IsNull(this.tableACCOUNT.RSUMColumn);
            }

            public void SetRSUMNull() {
                this[this.tableACCOUNT.RSUMColumn] = global::System.Convert.DBNull;
            }

            public string ACCOUNT {
                get {
                    try {
                        return ((string)(this[this.tableACCOUNT.ACCOUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCOUNT\' в таблице \'ACCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNT.ACCOUNTColumn] = value;
                }
            }

            public double RPERCENT {
                get {
                    try {
                        return ((double)(this[this.tableACCOUNT.RPERCENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RPERCENT\' в таблице \'ACCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNT.RPERCENTColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableACCOUNT.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'ACCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNT.CODEColumn] = value;
                }
            }

            public int ISCHANGE {
                get {
                    try {
                        return ((int)(this[this.tableACCOUNT.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'ACCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACCOUNT.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCOUNTNull() {
                return this.IsNull(this.tableACCOUNT.ACCOUNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCOUNTNull() {
                this[this.tableACCOUNT.ACCOUNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRPERCENTNull() {
                return this.IsNull(this.tableACCOUNT.RPERCENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRPERCENTNull() {
                this[this.tableACCOUNT.RPERCENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableACCOUNT.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableACCOUNT.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableACCOUNT.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableACCOUNT.ISCHANGEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LICCATCHRow : global::System.Data.DataRow {

            private LICCATCHDataTable tableLICCATCH;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICCATCHRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableLICCATCH = ((LICCATCHDataTable)(this.Table));
            }

            public short CATEGORY {
                get {
                    try {
                        return ((short)(this[this.tableLICCATCH.CATEGORYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CATEGORY\' в таблице \'LICCATCH\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATCH.CATEGORYColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableLICCATCH.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'LICCATCH\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATCH.CODEColumn] = value;
                }
            }

            public int ISCHANGE {
                get {
                    try {
                        return ((int)(this[this.tableLICCATCH.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'LICCATCH\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATCH.ISCHANGEColumn] = value;
                }
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableLICCATCH.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'LICCATCH\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATCH.IDPERSColumn] = value;
                }
            }

            public string SERDOC {
                get {
                    try {
                        return ((string)(this[this.tableLICCATCH.SERDOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SERDOC\' в таблице \'LICCATCH\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATCH.SERDOCColumn] = value;
                }
            }

            public string NUMDOC {
                get {
                    try {
                        return ((string)(this[this.tableLICCATCH.NUMDOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUMDOC\' в таблице \'LICCATCH\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATCH.NUMDOCColumn] = value;
                }
            }

            public string VYDDOC {
                get {
                    try {
                        return ((string)(this[this.tableLICCATCH.VYDDOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VYDDOC\' в таблице \'LICCATCH\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATCH.VYDDOCColumn] = value;
                }
            }

            public global::System.DateTime DT_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICCATCH.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'LICCATCH\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATCH.DT_BEGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSERDOCNull() {
                return this.IsNull(this.tableLICCATCH.SERDOCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMDOCNull() {
                return this.IsNull(this.tableLICCATCH.NUMDOCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVYDDOCNull() {
                return this.IsNull(this.tableLICCATCH.VYDDOCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableLICCATCH.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCATEGORYNull() {
                return this.IsNull(this.tableLICCATCH.CATEGORYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCATEGORYNull() {
                this[this.tableLICCATCH.CATEGORYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableLICCATCH.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableLICCATCH.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableLICCATCH.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableLICCATCH.ISCHANGEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LICCATZORow : global::System.Data.DataRow {

            private LICCATZODataTable tableLICCATZO;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICCATZORow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableLICCATZO = ((LICCATZODataTable)(this.Table));
            }

            public global::System.DateTime DT_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICCATZO.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'LICCATZO\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATZO.DT_BEGColumn] = value;
                }
            }

            public global::System.DateTime DT_END {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICCATZO.DT_ENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_END\' в таблице \'LICCATZO\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATZO.DT_ENDColumn] = value;
                }
            }

            public int STSTRAX {
                get {
                    try {
                        return ((int)(this[this.tableLICCATZO.STSTRAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STSTRAX\' в таблице \'LICCATZO\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATZO.STSTRAXColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableLICCATZO.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'LICCATZO\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATZO.CODEColumn] = value;
                }
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableLICCATZO.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'LICCATZO\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATZO.IDPERSColumn] = value;
                }
            }

            public short INVALID {
                get {
                    try {
                        return ((short)(this[this.tableLICCATZO.INVALIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INVALID\' в таблице \'LICCATZO\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATZO.INVALIDColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableLICCATZO.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'LICCATZO\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATZO.ISCHANGEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableLICCATZO.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'LICCATZO\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCATZO.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableLICCATZO.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNull() {
                this[this.tableLICCATZO.DT_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ENDNull() {
                return this.IsNull(this.tableLICCATZO.DT_ENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ENDNull() {
                this[this.tableLICCATZO.DT_ENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTSTRAXNull() {
                return this.IsNull(this.tableLICCATZO.STSTRAXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTSTRAXNull() {
                this[this.tableLICCATZO.STSTRAXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableLICCATZO.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableLICCATZO.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableLICCATZO.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableLICCATZO.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINVALIDNull() {
                return this.IsNull(this.tableLICCATZO.INVALIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINVALIDNull() {
                this[this.tableLICCATZO.INVALIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableLICCATZO.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableLICCATZO.ISCHANGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableLICCATZO.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableLICCATZO.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LICCHARGERow : global::System.Data.DataRow {

            private LICCHARGEDataTable tableLICCHARGE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICCHARGERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableLICCHARGE = ((LICCHARGEDataTable)(this.Table));
            }

            public string ACCOUNT {
                get {
                    try {
                        return ((string)(this[this.tableLICCHARGE.ACCOUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCOUNT\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.ACCOUNTColumn] = value;
                }
            }

            public short DAYS {
                get {
                    try {
                        return ((short)(this[this.tableLICCHARGE.DAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.DAYSColumn] = value;
                }
            }

            public global::System.DateTime DT_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICCHARGE.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.DT_BEGColumn] = value;
                }
            }

            public global::System.DateTime DT_END {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICCHARGE.DT_ENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_END\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.DT_ENDColumn] = value;
                }
            }

            public int GRAPHIC {
                get {
                    try {
                        return ((int)(this[this.tableLICCHARGE.GRAPHICColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRAPHIC\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.GRAPHICColumn] = value;
                }
            }

            public double HOURS {
                get {
                    try {
                        return ((double)(this[this.tableLICCHARGE.HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.HOURSColumn] = value;
                }
            }

            public int INTT {
                get {
                    try {
                        return ((int)(this[this.tableLICCHARGE.INTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INTT\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.INTTColumn] = value;
                }
            }

            public double RPERCENT {
                get {
                    try {
                        return ((double)(this[this.tableLICCHARGE.RPERCENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RPERCENT\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.RPERCENTColumn] = value;
                }
            }

            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableLICCHARGE.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.RSUMColumn] = value;
                }
            }

            public bool AUTOADD {
                get {
                    try {
                        return ((bool)(this[this.tableLICCHARGE.AUTOADDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AUTOADD\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.AUTOADDColumn] = value;
                }
            }

            public int CDVO {
                get {
                    try {
                        return ((int)(this[this.tableLICCHARGE.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.CDVOColumn] = value;
                }
            }

            public string CDVO_NAME {
                get {
                    try {
                        return ((string)(this[this.tableLICCHARGE.CDVO_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO_NAME\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.CDVO_NAMEColumn] = value;
                }
            }

            public string CDVO_STR {
                get {
                    try {
                        return ((string)(this[this.tableLICCHARGE.CDVO_STRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO_STR\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.CDVO_STRColumn] = value;
                }
            }

            public short CLASSVO {
                get {
                    try {
                        return ((short)(this[this.tableLICCHARGE.CLASSVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CLASSVO\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.CLASSVOColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableLICCHARGE.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.CODEColumn] = value;
                }
            }

            public int FILLTN {
                get {
                    try {
                        return ((int)(this[this.tableLICCHARGE.FILLTNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FILLTN\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.FILLTNColumn] = value;
                }
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableLICCHARGE.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.IDPERSColumn] = value;
                }
            }

            public bool ISCALCALL {
                get {
                    try {
                        return ((bool)(this[this.tableLICCHARGE.ISCALCALLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCALCALL\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.ISCALCALLColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableLICCHARGE.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.ISCHANGEColumn] = value;
                }
            }

            public short ISUNCHECK {
                get {
                    try {
                        return ((short)(this[this.tableLICCHARGE.ISUNCHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISUNCHECK\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.ISUNCHECKColumn] = value;
                }
            }

            public bool VO_CONST {
                get {
                    try {
                        return ((bool)(this[this.tableLICCHARGE.VO_CONSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VO_CONST\' в таблице \'LICCHARGE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICCHARGE.VO_CONSTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCOUNTNull() {
                return this.IsNull(this.tableLICCHARGE.ACCOUNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCOUNTNull() {
                this[this.tableLICCHARGE.ACCOUNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYSNull() {
                return this.IsNull(this.tableLICCHARGE.DAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYSNull() {
                this[this.tableLICCHARGE.DAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableLICCHARGE.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNull() {
                this[this.tableLICCHARGE.DT_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ENDNull() {
                return this.IsNull(this.tableLICCHARGE.DT_ENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ENDNull() {
                this[this.tableLICCHARGE.DT_ENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRAPHICNull() {
                return this.IsNull(this.tableLICCHARGE.GRAPHICColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRAPHICNull() {
                this[this.tableLICCHARGE.GRAPHICColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHOURSNull() {
                return this.IsNull(this.tableLICCHARGE.HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHOURSNull() {
                this[this.tableLICCHARGE.HOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINTTNull() {
                return this.IsNull(this.tableLICCHARGE.INTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINTTNull() {
                this[this.tableLICCHARGE.INTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRPERCENTNull() {
                return this.IsNull(this.tableLICCHARGE.RPERCENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRPERCENTNull() {
                this[this.tableLICCHARGE.RPERCENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableLICCHARGE.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableLICCHARGE.RSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAUTOADDNull() {
                return this.IsNull(this.tableLICCHARGE.AUTOADDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAUTOADDNull() {
                this[this.tableLICCHARGE.AUTOADDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableLICCHARGE.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableLICCHARGE.CDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVO_NAMENull() {
                return this.IsNull(this.tableLICCHARGE.CDVO_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVO_NAMENull() {
                this[this.tableLICCHARGE.CDVO_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVO_STRNull() {
                return this.IsNull(this.tableLICCHARGE.CDVO_STRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVO_STRNull() {
                this[this.tableLICCHARGE.CDVO_STRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCLASSVONull() {
                return this.IsNull(this.tableLICCHARGE.CLASSVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCLASSVONull() {
                this[this.tableLICCHARGE.CLASSVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableLICCHARGE.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableLICCHARGE.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFILLTNNull() {
                return this.IsNull(this.tableLICCHARGE.FILLTNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFILLTNNull() {
                this[this.tableLICCHARGE.FILLTNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableLICCHARGE.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableLICCHARGE.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCALCALLNull() {
                return this.IsNull(this.tableLICCHARGE.ISCALCALLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCALCALLNull() {
                this[this.tableLICCHARGE.ISCALCALLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableLICCHARGE.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableLICCHARGE.ISCHANGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISUNCHECKNull() {
                return this.IsNull(this.tableLICCHARGE.ISUNCHECKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISUNCHECKNull() {
                this[this.tableLICCHARGE.ISUNCHECKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVO_CONSTNull() {
                return this.IsNull(this.tableLICCHARGE.VO_CONSTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVO_CONSTNull() {
                this[this.tableLICCHARGE.VO_CONSTColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LICDEDUCATERow : global::System.Data.DataRow {

            private LICDEDUCATEDataTable tableLICDEDUCATE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICDEDUCATERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableLICDEDUCATE = ((LICDEDUCATEDataTable)(this.Table));
            }

            public string ACCOUNT {
                get {
                    try {
                        return ((string)(this[this.tableLICDEDUCATE.ACCOUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCOUNT\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.ACCOUNTColumn] = value;
                }
            }

            public int CDVO {
                get {
                    try {
                        return ((int)(this[this.tableLICDEDUCATE.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.CDVOColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableLICDEDUCATE.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.CODEColumn] = value;
                }
            }

            public short DAYS {
                get {
                    try {
                        return ((short)(this[this.tableLICDEDUCATE.DAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.DAYSColumn] = value;
                }
            }

            public global::System.DateTime DT_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICDEDUCATE.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.DT_BEGColumn] = value;
                }
            }

            public global::System.DateTime DT_END {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICDEDUCATE.DT_ENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_END\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.DT_ENDColumn] = value;
                }
            }

            public int GRAPHIC {
                get {
                    try {
                        return ((int)(this[this.tableLICDEDUCATE.GRAPHICColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRAPHIC\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.GRAPHICColumn] = value;
                }
            }

            public double HOURS {
                get {
                    try {
                        return ((double)(this[this.tableLICDEDUCATE.HOURSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HOURS\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.HOURSColumn] = value;
                }
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableLICDEDUCATE.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.IDPERSColumn] = value;
                }
            }

            public short ISUNCHECK {
                get {
                    try {
                        return ((short)(this[this.tableLICDEDUCATE.ISUNCHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISUNCHECK\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.ISUNCHECKColumn] = value;
                }
            }

            public string NAMERECIPIENT {
                get {
                    try {
                        return ((string)(this[this.tableLICDEDUCATE.NAMERECIPIENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAMERECIPIENT\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.NAMERECIPIENTColumn] = value;
                }
            }

            public double RPERCENT {
                get {
                    try {
                        return ((double)(this[this.tableLICDEDUCATE.RPERCENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RPERCENT\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.RPERCENTColumn] = value;
                }
            }

            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableLICDEDUCATE.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.RSUMColumn] = value;
                }
            }

            public string TINRECIPIENT {
                get {
                    try {
                        return ((string)(this[this.tableLICDEDUCATE.TINRECIPIENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TINRECIPIENT\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.TINRECIPIENTColumn] = value;
                }
            }

            public string CDVO_NAME {
                get {
                    try {
                        return ((string)(this[this.tableLICDEDUCATE.CDVO_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO_NAME\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.CDVO_NAMEColumn] = value;
                }
            }

            public string CDVO_STR {
                get {
                    try {
                        return ((string)(this[this.tableLICDEDUCATE.CDVO_STRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO_STR\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.CDVO_STRColumn] = value;
                }
            }

            public short CLASSVO {
                get {
                    try {
                        return ((short)(this[this.tableLICDEDUCATE.CLASSVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CLASSVO\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.CLASSVOColumn] = value;
                }
            }

            public bool ISCALCALL {
                get {
                    try {
                        return ((bool)(this[this.tableLICDEDUCATE.ISCALCALLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCALCALL\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.ISCALCALLColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableLICDEDUCATE.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.ISCHANGEColumn] = value;
                }
            }

            public bool VO_CONST {
                get {
                    try {
                        return ((bool)(this[this.tableLICDEDUCATE.VO_CONSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VO_CONST\' в таблице \'LICDEDUCATE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICDEDUCATE.VO_CONSTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCOUNTNull() {
                return this.IsNull(this.tableLICDEDUCATE.ACCOUNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCOUNTNull() {
                this[this.tableLICDEDUCATE.ACCOUNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableLICDEDUCATE.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableLICDEDUCATE.CDVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableLICDEDUCATE.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableLICDEDUCATE.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYSNull() {
                return this.IsNull(this.tableLICDEDUCATE.DAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYSNull() {
                this[this.tableLICDEDUCATE.DAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableLICDEDUCATE.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNull() {
                this[this.tableLICDEDUCATE.DT_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ENDNull() {
                return this.IsNull(this.tableLICDEDUCATE.DT_ENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ENDNull() {
                this[this.tableLICDEDUCATE.DT_ENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRAPHICNull() {
                return this.IsNull(this.tableLICDEDUCATE.GRAPHICColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRAPHICNull() {
                this[this.tableLICDEDUCATE.GRAPHICColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHOURSNull() {
                return this.IsNull(this.tableLICDEDUCATE.HOURSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHOURSNull() {
                this[this.tableLICDEDUCATE.HOURSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableLICDEDUCATE.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableLICDEDUCATE.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISUNCHECKNull() {
                return this.IsNull(this.tableLICDEDUCATE.ISUNCHECKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISUNCHECKNull() {
                this[this.tableLICDEDUCATE.ISUNCHECKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMERECIPIENTNull() {
                return this.IsNull(this.tableLICDEDUCATE.NAMERECIPIENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMERECIPIENTNull() {
                this[this.tableLICDEDUCATE.NAMERECIPIENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRPERCENTNull() {
                return this.IsNull(this.tableLICDEDUCATE.RPERCENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRPERCENTNull() {
                this[this.tableLICDEDUCATE.RPERCENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableLICDEDUCATE.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableLICDEDUCATE.RSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTINRECIPIENTNull() {
                return this.IsNull(this.tableLICDEDUCATE.TINRECIPIENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTINRECIPIENTNull() {
                this[this.tableLICDEDUCATE.TINRECIPIENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVO_NAMENull() {
                return this.IsNull(this.tableLICDEDUCATE.CDVO_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVO_NAMENull() {
                this[this.tableLICDEDUCATE.CDVO_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVO_STRNull() {
                return this.IsNull(this.tableLICDEDUCATE.CDVO_STRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVO_STRNull() {
                this[this.tableLICDEDUCATE.CDVO_STRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCLASSVONull() {
                return this.IsNull(this.tableLICDEDUCATE.CLASSVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCLASSVONull() {
                this[this.tableLICDEDUCATE.CLASSVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCALCALLNull() {
                return this.IsNull(this.tableLICDEDUCATE.ISCALCALLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCALCALLNull() {
                this[this.tableLICDEDUCATE.ISCALCALLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableLICDEDUCATE.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableLICDEDUCATE.ISCHANGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVO_CONSTNull() {
                return this.IsNull(this.tableLICDEDUCATE.VO_CONSTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVO_CONSTNull() {
                this[this.tableLICDEDUCATE.VO_CONSTColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LICFUNDRow : global::System.Data.DataRow {

            private LICFUNDDataTable tableLICFUND;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICFUNDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableLICFUND = ((LICFUNDDataTable)(this.Table));
            }

            public bool FD_CONST {
                get {
                    try {
                        return ((bool)(this[this.tableLICFUND.FD_CONSTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FD_CONST\' в таблице \'LICFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICFUND.FD_CONSTColumn] = value;
                }
            }

            public bool IsFD_CONSTNull() {
                return this.IsNull(this.tableLICFUND.FD_CONSTColumn);
            }

            public void SetFD_CONSTNull() {
                this[this.tableLICFUND.FD_CONSTColumn] = global::System.Convert.DBNull;
            }

            public int CDFD {
                get {
                    try {
                        return ((int)(this[this.tableLICFUND.CDFDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDFD\' в таблице \'LICFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICFUND.CDFDColumn] = value;
                }
            }

            public string CDFD_NAME {
                get {
                    try {
                        return ((string)(this[this.tableLICFUND.CDFD_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDFD_NAME\' в таблице \'LICFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICFUND.CDFD_NAMEColumn] = value;
                }
            }

            public string CDFD_STR {
                get {
                    try {
                        return ((string)(this[this.tableLICFUND.CDFD_STRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDFD_STR\' в таблице \'LICFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICFUND.CDFD_STRColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableLICFUND.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'LICFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICFUND.CODEColumn] = value;
                }
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableLICFUND.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'LICFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICFUND.IDPERSColumn] = value;
                }
            }

            public bool ISCALCALL {
                get {
                    try {
                        return ((bool)(this[this.tableLICFUND.ISCALCALLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCALCALL\' в таблице \'LICFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICFUND.ISCALCALLColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableLICFUND.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'LICFUND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICFUND.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDFDNull() {
                return this.IsNull(this.tableLICFUND.CDFDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDFDNull() {
                this[this.tableLICFUND.CDFDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDFD_NAMENull() {
                return this.IsNull(this.tableLICFUND.CDFD_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDFD_NAMENull() {
                this[this.tableLICFUND.CDFD_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDFD_STRNull() {
                return this.IsNull(this.tableLICFUND.CDFD_STRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDFD_STRNull() {
                this[this.tableLICFUND.CDFD_STRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableLICFUND.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableLICFUND.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableLICFUND.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableLICFUND.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCALCALLNull() {
                return this.IsNull(this.tableLICFUND.ISCALCALLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCALCALLNull() {
                this[this.tableLICFUND.ISCALCALLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableLICFUND.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableLICFUND.ISCHANGEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LICPILGIRow : global::System.Data.DataRow {

            private LICPILGIDataTable tableLICPILGI;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICPILGIRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableLICPILGI = ((LICPILGIDataTable)(this.Table));
            }

            public global::System.DateTime DT_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICPILGI.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'LICPILGI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICPILGI.DT_BEGColumn] = value;
                }
            }

            public global::System.DateTime DT_END {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICPILGI.DT_ENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_END\' в таблице \'LICPILGI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICPILGI.DT_ENDColumn] = value;
                }
            }

            public int CD_PRIV {
                get {
                    try {
                        return ((int)(this[this.tableLICPILGI.CD_PRIVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CD_PRIV\' в таблице \'LICPILGI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICPILGI.CD_PRIVColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableLICPILGI.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'LICPILGI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICPILGI.CODEColumn] = value;
                }
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableLICPILGI.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'LICPILGI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICPILGI.IDPERSColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableLICPILGI.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'LICPILGI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICPILGI.ISCHANGEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableLICPILGI.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'LICPILGI\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICPILGI.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableLICPILGI.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNull() {
                this[this.tableLICPILGI.DT_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ENDNull() {
                return this.IsNull(this.tableLICPILGI.DT_ENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ENDNull() {
                this[this.tableLICPILGI.DT_ENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCD_PRIVNull() {
                return this.IsNull(this.tableLICPILGI.CD_PRIVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCD_PRIVNull() {
                this[this.tableLICPILGI.CD_PRIVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableLICPILGI.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableLICPILGI.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableLICPILGI.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableLICPILGI.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableLICPILGI.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableLICPILGI.ISCHANGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableLICPILGI.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableLICPILGI.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LICSENIORITYRow : global::System.Data.DataRow {

            private LICSENIORITYDataTable tableLICSENIORITY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICSENIORITYRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableLICSENIORITY = ((LICSENIORITYDataTable)(this.Table));
            }

            public global::System.DateTime DT_BEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableLICSENIORITY.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'LICSENIORITY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSENIORITY.DT_BEGColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSENIORITY.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'LICSENIORITY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSENIORITY.NAMEColumn] = value;
                }
            }

            public int NUM {
                get {
                    try {
                        return ((int)(this[this.tableLICSENIORITY.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'LICSENIORITY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSENIORITY.NUMColumn] = value;
                }
            }

            public int CD_SENIORITY {
                get {
                    try {
                        return ((int)(this[this.tableLICSENIORITY.CD_SENIORITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CD_SENIORITY\' в таблице \'LICSENIORITY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSENIORITY.CD_SENIORITYColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableLICSENIORITY.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'LICSENIORITY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSENIORITY.CODEColumn] = value;
                }
            }

            public int DAYS {
                get {
                    try {
                        return ((int)(this[this.tableLICSENIORITY.DAYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS\' в таблице \'LICSENIORITY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSENIORITY.DAYSColumn] = value;
                }
            }

            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableLICSENIORITY.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'LICSENIORITY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSENIORITY.IDPERSColumn] = value;
                }
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableLICSENIORITY.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'LICSENIORITY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSENIORITY.ISCHANGEColumn] = value;
                }
            }

            public int MONTHS {
                get {
                    try {
                        return ((int)(this[this.tableLICSENIORITY.MONTHSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MONTHS\' в таблице \'LICSENIORITY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSENIORITY.MONTHSColumn] = value;
                }
            }

            public int YEARS {
                get {
                    try {
                        return ((int)(this[this.tableLICSENIORITY.YEARSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'YEARS\' в таблице \'LICSENIORITY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSENIORITY.YEARSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableLICSENIORITY.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNull() {
                this[this.tableLICSENIORITY.DT_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableLICSENIORITY.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableLICSENIORITY.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableLICSENIORITY.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableLICSENIORITY.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCD_SENIORITYNull() {
                return this.IsNull(this.tableLICSENIORITY.CD_SENIORITYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCD_SENIORITYNull() {
                this[this.tableLICSENIORITY.CD_SENIORITYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableLICSENIORITY.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableLICSENIORITY.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYSNull() {
                return this.IsNull(this.tableLICSENIORITY.DAYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYSNull() {
                this[this.tableLICSENIORITY.DAYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableLICSENIORITY.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableLICSENIORITY.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCHANGENull() {
                return this.IsNull(this.tableLICSENIORITY.ISCHANGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCHANGENull() {
                this[this.tableLICSENIORITY.ISCHANGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMONTHSNull() {
                return this.IsNull(this.tableLICSENIORITY.MONTHSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMONTHSNull() {
                this[this.tableLICSENIORITY.MONTHSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsYEARSNull() {
                return this.IsNull(this.tableLICSENIORITY.YEARSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetYEARSNull() {
                this[this.tableLICSENIORITY.YEARSColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class INDPRICESRowChangeEvent : global::System.EventArgs {

            private INDPRICESRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public INDPRICESRowChangeEvent(INDPRICESRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public INDPRICESRow Row {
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
        public class LICHISTORYRowChangeEvent : global::System.EventArgs {

            private LICHISTORYRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICHISTORYRowChangeEvent(LICHISTORYRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LICHISTORYRow Row {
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
        public class LICSCHETRowChangeEvent : global::System.EventArgs {

            private LICSCHETRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSCHETRowChangeEvent(LICSCHETRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LICSCHETRow Row {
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
        public class ACCOUNTRowChangeEvent : global::System.EventArgs {

            private ACCOUNTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACCOUNTRowChangeEvent(ACCOUNTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ACCOUNTRow Row {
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
        public class LICCATCHRowChangeEvent : global::System.EventArgs {

            private LICCATCHRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCATCHRowChangeEvent(LICCATCHRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LICCATCHRow Row {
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
        public class LICCATZORowChangeEvent : global::System.EventArgs {

            private LICCATZORow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCATZORowChangeEvent(LICCATZORow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LICCATZORow Row {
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
        public class LICCHARGERowChangeEvent : global::System.EventArgs {

            private LICCHARGERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICCHARGERowChangeEvent(LICCHARGERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LICCHARGERow Row {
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
        public class LICDEDUCATERowChangeEvent : global::System.EventArgs {

            private LICDEDUCATERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICDEDUCATERowChangeEvent(LICDEDUCATERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LICDEDUCATERow Row {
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
        public class LICFUNDRowChangeEvent : global::System.EventArgs {

            private LICFUNDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICFUNDRowChangeEvent(LICFUNDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LICFUNDRow Row {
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
        public class LICPILGIRowChangeEvent : global::System.EventArgs {

            private LICPILGIRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICPILGIRowChangeEvent(LICPILGIRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LICPILGIRow Row {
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
        public class LICSENIORITYRowChangeEvent : global::System.EventArgs {

            private LICSENIORITYRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSENIORITYRowChangeEvent(LICSENIORITYRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LICSENIORITYRow Row {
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
        public LICSCHETADDRDataTable LICSCHETADDR {
            get {
                return this.tableLICSCHETADDR;
            }
        }

        public delegate void LICSCHETADDRRowChangeEventHandler(object sender, LICSCHETADDRRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class LICSCHETADDRDataTable : global::System.Data.TypedTableBase<LICSCHETADDRRow> {
            private global::System.Data.DataColumn columnCOUNTRYNAME;

            private global::System.Data.DataColumn columnREGIONNAME;

            private global::System.Data.DataColumn columnREGIONNUM;

            private global::System.Data.DataColumn columnAREANAME;

            private global::System.Data.DataColumn columnDISTRICTNAME;

            private global::System.Data.DataColumn columnLOCALITYNAME;

            private global::System.Data.DataColumn columnSTREETCATNAME;

            private global::System.Data.DataColumn columnSTREETNAME;

            private global::System.Data.DataColumn columnISCHANGE;


            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPERS;

            private global::System.Data.DataColumn columnADDRTYPE;

            private global::System.Data.DataColumn columnCOUNTRY;

            private global::System.Data.DataColumn columnZIP;

            private global::System.Data.DataColumn columnREGION;

            private global::System.Data.DataColumn columnAREA;

            private global::System.Data.DataColumn columnLOCALITY;

            private global::System.Data.DataColumn columnDISTRICT;

            private global::System.Data.DataColumn columnSTREET;

            private global::System.Data.DataColumn columnSTREETCAT;

            private global::System.Data.DataColumn columnBUILDNUM;

            private global::System.Data.DataColumn columnBUILDLETTER;

            private global::System.Data.DataColumn columnCORPSNUM;

            private global::System.Data.DataColumn columnAPARTNUM;

            private global::System.Data.DataColumn columnADDADDR;

            private global::System.Data.DataColumn columnAPARTTYPE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSCHETADDRDataTable() {
                this.TableName = "LICSCHETADDR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICSCHETADDRDataTable(global::System.Data.DataTable table) {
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
            protected LICSCHETADDRDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn ADDRTYPEColumn {
                get {
                    return this.columnADDRTYPE;
                }
            }

            public global::System.Data.DataColumn COUNTRYColumn {
                get {
                    return this.columnCOUNTRY;
                }
            }

            public global::System.Data.DataColumn ZIPColumn {
                get {
                    return this.columnZIP;
                }
            }

            public global::System.Data.DataColumn REGIONColumn {
                get {
                    return this.columnREGION;
                }
            }

            public global::System.Data.DataColumn AREAColumn {
                get {
                    return this.columnAREA;
                }
            }

            public global::System.Data.DataColumn LOCALITYColumn {
                get {
                    return this.columnLOCALITY;
                }
            }

            public global::System.Data.DataColumn DISTRICTColumn {
                get {
                    return this.columnDISTRICT;
                }
            }

            public global::System.Data.DataColumn STREETColumn {
                get {
                    return this.columnSTREET;
                }
            }

            public global::System.Data.DataColumn STREETCATColumn {
                get {
                    return this.columnSTREETCAT;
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

            public global::System.Data.DataColumn ADDADDRColumn {
                get {
                    return this.columnADDADDR;
                }
            }

            public global::System.Data.DataColumn APARTTYPEColumn {
                get {
                    return this.columnAPARTTYPE;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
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

            public global::System.Data.DataColumn REGIONNUMColumn {
                get {
                    return this.columnREGIONNUM;
                }
            }

            public global::System.Data.DataColumn AREANAMEColumn {
                get {
                    return this.columnAREANAME;
                }
            }

            public global::System.Data.DataColumn DISTRICTNAMEColumn {
                get {
                    return this.columnDISTRICTNAME;
                }
            }

            public global::System.Data.DataColumn LOCALITYNAMEColumn {
                get {
                    return this.columnLOCALITYNAME;
                }
            }

            public global::System.Data.DataColumn STREETCATNAMEColumn {
                get {
                    return this.columnSTREETCATNAME;
                }
            }

            public global::System.Data.DataColumn STREETNAMEColumn {
                get {
                    return this.columnSTREETNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public LICSCHETADDRRow this[int index] {
                get {
                    return ((LICSCHETADDRRow)(this.Rows[index]));
                }
            }

            public event LICSCHETADDRRowChangeEventHandler LICSCHETADDRRowChanging;

            public event LICSCHETADDRRowChangeEventHandler LICSCHETADDRRowChanged;

            public event LICSCHETADDRRowChangeEventHandler LICSCHETADDRRowDeleting;

            public event LICSCHETADDRRowChangeEventHandler LICSCHETADDRRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddLICSCHETADDRRow(LICSCHETADDRRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSCHETADDRRow AddLICSCHETADDRRow(int CODE, long IDPERS, short ADDRTYPE, int COUNTRY, string ZIP, int REGION, int AREA, int LOCALITY, int DISTRICT, int STREET, int STREETCAT, string BUILDNUM, string BUILDLETTER, string CORPSNUM, string APARTNUM, string ADDADDR, short APARTTYPE) {
                LICSCHETADDRRow rowLICSCHETADDRRow = ((LICSCHETADDRRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDPERS,
                        ADDRTYPE,
                        COUNTRY,
                        ZIP,
                        REGION,
                        AREA,
                        LOCALITY,
                        DISTRICT,
                        STREET,
                        STREETCAT,
                        BUILDNUM,
                        BUILDLETTER,
                        CORPSNUM,
                        APARTNUM,
                        ADDADDR,
                        APARTTYPE};
                rowLICSCHETADDRRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLICSCHETADDRRow);
                return rowLICSCHETADDRRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSCHETADDRRow FindByCODE(long CODE) {
                return ((LICSCHETADDRRow)(this.Rows.Find(new object[] {
                            CODE})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                LICSCHETADDRDataTable cln = ((LICSCHETADDRDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LICSCHETADDRDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCOUNTRYNAME = base.Columns["COUNTRYNAME"];
                this.columnREGIONNAME = base.Columns["REGIONNAME"];
                this.columnREGIONNUM = base.Columns["REGIONNUM"];
                this.columnAREANAME = base.Columns["AREANAME"];
                this.columnDISTRICTNAME = base.Columns["DISTRICTNAME"];
                this.columnLOCALITYNAME = base.Columns["LOCALITYNAME"];
                this.columnSTREETCATNAME = base.Columns["STREETCATNAME"];
                this.columnSTREETNAME = base.Columns["STREETNAME"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPERS = base.Columns["IDPERS"];
                this.columnADDRTYPE = base.Columns["ADDRTYPE"];
                this.columnCOUNTRY = base.Columns["COUNTRY"];
                this.columnZIP = base.Columns["ZIP"];
                this.columnREGION = base.Columns["REGION"];
                this.columnAREA = base.Columns["AREA"];
                this.columnLOCALITY = base.Columns["LOCALITY"];
                this.columnDISTRICT = base.Columns["DISTRICT"];
                this.columnSTREET = base.Columns["STREET"];
                this.columnSTREETCAT = base.Columns["STREETCAT"];
                this.columnBUILDNUM = base.Columns["BUILDNUM"];
                this.columnBUILDLETTER = base.Columns["BUILDLETTER"];
                this.columnCORPSNUM = base.Columns["CORPSNUM"];
                this.columnAPARTNUM = base.Columns["APARTNUM"];
                this.columnADDADDR = base.Columns["ADDADDR"];
                this.columnAPARTTYPE = base.Columns["APARTTYPE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCOUNTRYNAME = new global::System.Data.DataColumn("COUNTRYNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOUNTRYNAME);
                this.columnREGIONNAME = new global::System.Data.DataColumn("REGIONNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREGIONNAME);
                this.columnREGIONNUM = new global::System.Data.DataColumn("REGIONNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREGIONNUM);
                this.columnAREANAME = new global::System.Data.DataColumn("AREANAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAREANAME);
                this.columnDISTRICTNAME = new global::System.Data.DataColumn("DISTRICTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISTRICTNAME);
                this.columnLOCALITYNAME = new global::System.Data.DataColumn("LOCALITYNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLOCALITYNAME);
                this.columnSTREETCATNAME = new global::System.Data.DataColumn("STREETCATNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREETCATNAME);
                this.columnSTREETNAME = new global::System.Data.DataColumn("STREETNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREETNAME);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPERS = new global::System.Data.DataColumn("IDPERS", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPERS);
                this.columnADDRTYPE = new global::System.Data.DataColumn("ADDRTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDRTYPE);
                this.columnCOUNTRY = new global::System.Data.DataColumn("COUNTRY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOUNTRY);
                this.columnZIP = new global::System.Data.DataColumn("ZIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZIP);
                this.columnREGION = new global::System.Data.DataColumn("REGION", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREGION);
                this.columnAREA = new global::System.Data.DataColumn("AREA", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAREA);
                this.columnLOCALITY = new global::System.Data.DataColumn("LOCALITY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLOCALITY);
                this.columnDISTRICT = new global::System.Data.DataColumn("DISTRICT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISTRICT);
                this.columnSTREET = new global::System.Data.DataColumn("STREET", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREET);
                this.columnSTREETCAT = new global::System.Data.DataColumn("STREETCAT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREETCAT);
                this.columnBUILDNUM = new global::System.Data.DataColumn("BUILDNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUILDNUM);
                this.columnBUILDLETTER = new global::System.Data.DataColumn("BUILDLETTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUILDLETTER);
                this.columnCORPSNUM = new global::System.Data.DataColumn("CORPSNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCORPSNUM);
                this.columnAPARTNUM = new global::System.Data.DataColumn("APARTNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPARTNUM);
                this.columnADDADDR = new global::System.Data.DataColumn("ADDADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDADDR);
                this.columnAPARTTYPE = new global::System.Data.DataColumn("APARTTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPARTTYPE);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCODE}, true));
                this.columnCODE.AutoIncrement = true;
                this.columnCODE.AutoIncrementSeed = -1;
                this.columnCODE.AutoIncrementStep = -1;
                this.columnCODE.AllowDBNull = false;
                this.columnCODE.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSCHETADDRRow NewLICSCHETADDRRow() {
                return ((LICSCHETADDRRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LICSCHETADDRRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(LICSCHETADDRRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LICSCHETADDRRowChanged != null)) {
                    this.LICSCHETADDRRowChanged(this, new LICSCHETADDRRowChangeEvent(((LICSCHETADDRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LICSCHETADDRRowChanging != null)) {
                    this.LICSCHETADDRRowChanging(this, new LICSCHETADDRRowChangeEvent(((LICSCHETADDRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LICSCHETADDRRowDeleted != null)) {
                    this.LICSCHETADDRRowDeleted(this, new LICSCHETADDRRowChangeEvent(((LICSCHETADDRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LICSCHETADDRRowDeleting != null)) {
                    this.LICSCHETADDRRowDeleting(this, new LICSCHETADDRRowChangeEvent(((LICSCHETADDRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveLICSCHETADDRRow(LICSCHETADDRRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "LICSCHETADDRDataTable";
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
        public partial class LICSCHETADDRRow : global::System.Data.DataRow {

            private LICSCHETADDRDataTable tableLICSCHETADDR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal LICSCHETADDRRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableLICSCHETADDR = ((LICSCHETADDRDataTable)(this.Table));
            }

            public string COUNTRYNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.COUNTRYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COUNTRYNAME\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.COUNTRYNAMEColumn] = value;
                }
            }

            public bool IsCOUNTRYNAMENull() {
                return this.IsNull(this.tableLICSCHETADDR.COUNTRYNAMEColumn);
            }

            public void SetCOUNTRYNAMENull() {
                this[this.tableLICSCHETADDR.COUNTRYNAMEColumn] = global::System.Convert.DBNull;
            }

            public string REGIONNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.REGIONNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGIONNAME\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.REGIONNAMEColumn] = value;
                }
            }

            public bool IsREGIONNAMENull() {
                return this.IsNull(this.tableLICSCHETADDR.REGIONNAMEColumn);
            }

            public void SetREGIONNAMENull() {
                this[this.tableLICSCHETADDR.REGIONNAMEColumn] = global::System.Convert.DBNull;
            }

            public string REGIONNUM {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.REGIONNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGIONNUM\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.REGIONNUMColumn] = value;
                }
            }

            public bool IsREGIONNUMNull() {
                return this.IsNull(this.tableLICSCHETADDR.REGIONNUMColumn);
            }

            public void SetREGIONNUMNull() {
                this[this.tableLICSCHETADDR.REGIONNUMColumn] = global::System.Convert.DBNull;
            }

            public string AREANAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.AREANAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AREANAME\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.AREANAMEColumn] = value;
                }
            }

            public bool IsAREANAMENull() {
                return this.IsNull(this.tableLICSCHETADDR.AREANAMEColumn);
            }

            public void SetAREANAMENull() {
                this[this.tableLICSCHETADDR.AREANAMEColumn] = global::System.Convert.DBNull;
            }

            public string DISTRICTNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.DISTRICTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DISTRICTNAME\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.DISTRICTNAMEColumn] = value;
                }
            }

            public bool IsDISTRICTNAMENull() {
                return this.IsNull(this.tableLICSCHETADDR.DISTRICTNAMEColumn);
            }

            public void SetDISTRICTNAMENull() {
                this[this.tableLICSCHETADDR.DISTRICTNAMEColumn] = global::System.Convert.DBNull;
            }

            public string LOCALITYNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.LOCALITYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LOCALITYNAME\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.LOCALITYNAMEColumn] = value;
                }
            }

            public bool IsLOCALITYNAMENull() {
                return this.IsNull(this.tableLICSCHETADDR.LOCALITYNAMEColumn);
            }

            public void SetLOCALITYNAMENull() {
                this[this.tableLICSCHETADDR.LOCALITYNAMEColumn] = global::System.Convert.DBNull;
            }

            public string STREETCATNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.STREETCATNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREETCATNAME\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.STREETCATNAMEColumn] = value;
                }
            }

            public bool IsSTREETCATNAMENull() {
                return this.IsNull(this.tableLICSCHETADDR.STREETCATNAMEColumn);
            }

            public void SetSTREETCATNAMENull() {
                this[this.tableLICSCHETADDR.STREETCATNAMEColumn] = global::System.Convert.DBNull;
            }

            public string STREETNAME {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.STREETNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREETNAME\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.STREETNAMEColumn] = value;
                }
            }

            public bool IsSTREETNAMENull() {
                return this.IsNull(this.tableLICSCHETADDR.STREETNAMEColumn);
            }

            public void SetSTREETNAMENull() {
                this[this.tableLICSCHETADDR.STREETNAMEColumn] = global::System.Convert.DBNull;
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableLICSCHETADDR.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHETADDR.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long IDPERS {
                get {
                    try {
                        return ((long)(this[this.tableLICSCHETADDR.IDPERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPERS\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.IDPERSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short ADDRTYPE {
                get {
                    try {
                        return ((short)(this[this.tableLICSCHETADDR.ADDRTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADDRTYPE\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.ADDRTYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int COUNTRY {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHETADDR.COUNTRYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COUNTRY\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.COUNTRYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string ZIP {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.ZIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ZIP\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.ZIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int REGION {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHETADDR.REGIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGION\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.REGIONColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int AREA {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHETADDR.AREAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AREA\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.AREAColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int LOCALITY {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHETADDR.LOCALITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LOCALITY\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.LOCALITYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int DISTRICT {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHETADDR.DISTRICTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DISTRICT\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.DISTRICTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int STREET {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHETADDR.STREETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREET\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.STREETColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int STREETCAT {
                get {
                    try {
                        return ((int)(this[this.tableLICSCHETADDR.STREETCATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREETCAT\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.STREETCATColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string BUILDNUM {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.BUILDNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BUILDNUM\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.BUILDNUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string BUILDLETTER {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.BUILDLETTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BUILDLETTER\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.BUILDLETTERColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string CORPSNUM {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.CORPSNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CORPSNUM\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.CORPSNUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string APARTNUM {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.APARTNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APARTNUM\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.APARTNUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string ADDADDR {
                get {
                    try {
                        return ((string)(this[this.tableLICSCHETADDR.ADDADDRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADDADDR\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.ADDADDRColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short APARTTYPE {
                get {
                    try {
                        return ((short)(this[this.tableLICSCHETADDR.APARTTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APARTTYPE\' в таблице \'LICSCHETADDR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableLICSCHETADDR.APARTTYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableLICSCHETADDR.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableLICSCHETADDR.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPERSNull() {
                return this.IsNull(this.tableLICSCHETADDR.IDPERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPERSNull() {
                this[this.tableLICSCHETADDR.IDPERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADDRTYPENull() {
                return this.IsNull(this.tableLICSCHETADDR.ADDRTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADDRTYPENull() {
                this[this.tableLICSCHETADDR.ADDRTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOUNTRYNull() {
                return this.IsNull(this.tableLICSCHETADDR.COUNTRYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOUNTRYNull() {
                this[this.tableLICSCHETADDR.COUNTRYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsZIPNull() {
                return this.IsNull(this.tableLICSCHETADDR.ZIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetZIPNull() {
                this[this.tableLICSCHETADDR.ZIPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGIONNull() {
                return this.IsNull(this.tableLICSCHETADDR.REGIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGIONNull() {
                this[this.tableLICSCHETADDR.REGIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAREANull() {
                return this.IsNull(this.tableLICSCHETADDR.AREAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAREANull() {
                this[this.tableLICSCHETADDR.AREAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLOCALITYNull() {
                return this.IsNull(this.tableLICSCHETADDR.LOCALITYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLOCALITYNull() {
                this[this.tableLICSCHETADDR.LOCALITYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDISTRICTNull() {
                return this.IsNull(this.tableLICSCHETADDR.DISTRICTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDISTRICTNull() {
                this[this.tableLICSCHETADDR.DISTRICTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTREETNull() {
                return this.IsNull(this.tableLICSCHETADDR.STREETColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTREETNull() {
                this[this.tableLICSCHETADDR.STREETColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTREETCATNull() {
                return this.IsNull(this.tableLICSCHETADDR.STREETCATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTREETCATNull() {
                this[this.tableLICSCHETADDR.STREETCATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBUILDNUMNull() {
                return this.IsNull(this.tableLICSCHETADDR.BUILDNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBUILDNUMNull() {
                this[this.tableLICSCHETADDR.BUILDNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBUILDLETTERNull() {
                return this.IsNull(this.tableLICSCHETADDR.BUILDLETTERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBUILDLETTERNull() {
                this[this.tableLICSCHETADDR.BUILDLETTERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCORPSNUMNull() {
                return this.IsNull(this.tableLICSCHETADDR.CORPSNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCORPSNUMNull() {
                this[this.tableLICSCHETADDR.CORPSNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPARTNUMNull() {
                return this.IsNull(this.tableLICSCHETADDR.APARTNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPARTNUMNull() {
                this[this.tableLICSCHETADDR.APARTNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADDADDRNull() {
                return this.IsNull(this.tableLICSCHETADDR.ADDADDRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADDADDRNull() {
                this[this.tableLICSCHETADDR.ADDADDRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPARTTYPENull() {
                return this.IsNull(this.tableLICSCHETADDR.APARTTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPARTTYPENull() {
                this[this.tableLICSCHETADDR.APARTTYPEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class LICSCHETADDRRowChangeEvent : global::System.EventArgs {

            private LICSCHETADDRRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSCHETADDRRowChangeEvent(LICSCHETADDRRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public LICSCHETADDRRow Row {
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
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ADDRNAMEDataTable ADDRNAME {
            get {
                return this.tableADDRNAME;
            }
        }

        public delegate void ADDRNAMERowChangeEventHandler(object sender, ADDRNAMERowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ADDRNAMEDataTable : global::System.Data.TypedTableBase<ADDRNAMERow> {

            private global::System.Data.DataColumn columnID;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ADDRNAMEDataTable() {
                this.TableName = "ADDRNAME";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ADDRNAMEDataTable(global::System.Data.DataTable table) {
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
            protected ADDRNAMEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ADDRNAMERow this[int index] {
                get {
                    return ((ADDRNAMERow)(this.Rows[index]));
                }
            }

            public event ADDRNAMERowChangeEventHandler ADDRNAMERowChanging;

            public event ADDRNAMERowChangeEventHandler ADDRNAMERowChanged;

            public event ADDRNAMERowChangeEventHandler ADDRNAMERowDeleting;

            public event ADDRNAMERowChangeEventHandler ADDRNAMERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddADDRNAMERow(ADDRNAMERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ADDRNAMERow AddADDRNAMERow(int ID, string NUM, string NAME) {
                ADDRNAMERow rowADDRNAMERow = ((ADDRNAMERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        NUM,
                        NAME};
                rowADDRNAMERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowADDRNAMERow);
                return rowADDRNAMERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ADDRNAMEDataTable cln = ((ADDRNAMEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ADDRNAMEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnNUM = base.Columns["NUM"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ADDRNAMERow NewADDRNAMERow() {
                return ((ADDRNAMERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ADDRNAMERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ADDRNAMERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ADDRNAMERowChanged != null)) {
                    this.ADDRNAMERowChanged(this, new ADDRNAMERowChangeEvent(((ADDRNAMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ADDRNAMERowChanging != null)) {
                    this.ADDRNAMERowChanging(this, new ADDRNAMERowChangeEvent(((ADDRNAMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ADDRNAMERowDeleted != null)) {
                    this.ADDRNAMERowDeleted(this, new ADDRNAMERowChangeEvent(((ADDRNAMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ADDRNAMERowDeleting != null)) {
                    this.ADDRNAMERowDeleting(this, new ADDRNAMERowChangeEvent(((ADDRNAMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveADDRNAMERow(ADDRNAMERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                LicSchet ds = new LicSchet();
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
                attribute2.FixedValue = "ADDRNAMEDataTable";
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
        public partial class ADDRNAMERow : global::System.Data.DataRow {

            private ADDRNAMEDataTable tableADDRNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ADDRNAMERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableADDRNAME = ((ADDRNAMEDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int ID {
                get {
                    try {
                        return ((int)(this[this.tableADDRNAME.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ID\' в таблице \'ADDRNAME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRNAME.IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tableADDRNAME.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'ADDRNAME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRNAME.NUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableADDRNAME.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'ADDRNAME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRNAME.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDNull() {
                return this.IsNull(this.tableADDRNAME.IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDNull() {
                this[this.tableADDRNAME.IDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableADDRNAME.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableADDRNAME.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableADDRNAME.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableADDRNAME.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class ADDRNAMERowChangeEvent : global::System.EventArgs {

            private ADDRNAMERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ADDRNAMERowChangeEvent(ADDRNAMERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ADDRNAMERow Row {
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
