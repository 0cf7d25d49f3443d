namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("CertDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class CertDS : global::System.Data.DataSet {

        private CERTIFDataTable tableCERTIF;

        private CERTREQDataTable tableCERTREQ;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public CertDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected CertDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public CERTIFDataTable CERTIF {
            get {
                return this.tableCERTIF;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CERTREQDataTable CERTREQ {
            get {
                return this.tableCERTREQ;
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
            CertDS cln = ((CertDS)(base.Clone()));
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
            if ((ds.Tables["CERTIF"] != null)) {
                base.Tables.Add(new CERTIFDataTable(ds.Tables["CERTIF"]));
            }
            if ((ds.Tables["CERTREQ"] != null)) {
                base.Tables.Add(new CERTREQDataTable(ds.Tables["CERTREQ"]));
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
            this.tableCERTIF = ((CERTIFDataTable)(base.Tables["CERTIF"]));
            if ((initTable == true)) {
                if ((this.tableCERTIF != null)) {
                    this.tableCERTIF.InitVars();
                }
            }
            this.tableCERTREQ = ((CERTREQDataTable)(base.Tables["CERTREQ"]));
            if ((initTable == true)) {
                if ((this.tableCERTREQ != null)) {
                    this.tableCERTREQ.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "CertDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/CertDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableCERTIF = new CERTIFDataTable();
            base.Tables.Add(this.tableCERTIF);
            this.tableCERTREQ = new CERTREQDataTable();
            base.Tables.Add(this.tableCERTREQ);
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
            CertDS ds = new CertDS();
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

        public delegate void CERTIFRowChangeEventHandler(object sender, CERTIFRowChangeEvent e);

        public delegate void CERTREQRowChangeEventHandler(object sender, CERTREQRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class CERTIFDataTable : global::System.Data.TypedTableBase<CERTIFRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCERTBLOCK;

            private global::System.Data.DataColumn columnCERTDATA;

            private global::System.Data.DataColumn columnCERTTYPE;

            private global::System.Data.DataColumn columnDEPT;

            private global::System.Data.DataColumn columnDRFO;

            private global::System.Data.DataColumn columnDTEND;

            private global::System.Data.DataColumn columnDTFROM;

            private global::System.Data.DataColumn columnDTIMP;

            private global::System.Data.DataColumn columnEDRPOU;

            private global::System.Data.DataColumn columnEMAIL;

            private global::System.Data.DataColumn columnFORCRYPT;

            private global::System.Data.DataColumn columnFORSIGN;

            private global::System.Data.DataColumn columnISGOV;

            private global::System.Data.DataColumn columnISKEYINDEVICE;

            private global::System.Data.DataColumn columnISNAME;

            private global::System.Data.DataColumn columnISSMARTID;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnSERIAL;

            private global::System.Data.DataColumn columnSIGNLEVEL;

            private global::System.Data.DataColumn columnSN;

            private global::System.Data.DataColumn columnISSUERNAME;

            private global::System.Data.DataColumn columnNEEDSEND;

            private global::System.Data.DataColumn columnUSEDCRT;

            private global::System.Data.DataColumn columnCTYPE;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnISSUERTYPE;

            private global::System.Data.DataColumn columnDISABLED;

            private global::System.Data.DataColumn columnID_ORG;

            private global::System.Data.DataColumn columnMODUSER;

            private global::System.Data.DataColumn columnMODDATE;

            private global::System.Data.DataColumn columnCERTINFO;

            private global::System.Data.DataColumn columnCHECKED;

            private global::System.Data.DataColumn columnNUMTEL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CERTIFDataTable() {
                this.TableName = "CERTIF";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CERTIFDataTable(global::System.Data.DataTable table) {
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
            protected CERTIFDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CERTBLOCKColumn {
                get {
                    return this.columnCERTBLOCK;
                }
            }

            public global::System.Data.DataColumn CERTDATAColumn {
                get {
                    return this.columnCERTDATA;
                }
            }

            public global::System.Data.DataColumn CERTTYPEColumn {
                get {
                    return this.columnCERTTYPE;
                }
            }

            public global::System.Data.DataColumn DEPTColumn {
                get {
                    return this.columnDEPT;
                }
            }

            public global::System.Data.DataColumn DRFOColumn {
                get {
                    return this.columnDRFO;
                }
            }

            public global::System.Data.DataColumn DTENDColumn {
                get {
                    return this.columnDTEND;
                }
            }

            public global::System.Data.DataColumn DTFROMColumn {
                get {
                    return this.columnDTFROM;
                }
            }

            public global::System.Data.DataColumn DTIMPColumn {
                get {
                    return this.columnDTIMP;
                }
            }

            public global::System.Data.DataColumn EDRPOUColumn {
                get {
                    return this.columnEDRPOU;
                }
            }

            public global::System.Data.DataColumn EMAILColumn {
                get {
                    return this.columnEMAIL;
                }
            }

            public global::System.Data.DataColumn FORCRYPTColumn {
                get {
                    return this.columnFORCRYPT;
                }
            }

            public global::System.Data.DataColumn FORSIGNColumn {
                get {
                    return this.columnFORSIGN;
                }
            }

            public global::System.Data.DataColumn ISGOVColumn {
                get {
                    return this.columnISGOV;
                }
            }

            public global::System.Data.DataColumn ISKEYINDEVICEColumn {
                get {
                    return this.columnISKEYINDEVICE;
                }
            }

            public global::System.Data.DataColumn ISNAMEColumn {
                get {
                    return this.columnISNAME;
                }
            }

            public global::System.Data.DataColumn ISSMARTIDColumn {
                get {
                    return this.columnISSMARTID;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn SERIALColumn {
                get {
                    return this.columnSERIAL;
                }
            }

            public global::System.Data.DataColumn SIGNLEVELColumn {
                get {
                    return this.columnSIGNLEVEL;
                }
            }

            public global::System.Data.DataColumn SNColumn {
                get {
                    return this.columnSN;
                }
            }

            public global::System.Data.DataColumn ISSUERNAMEColumn {
                get {
                    return this.columnISSUERNAME;
                }
            }

            public global::System.Data.DataColumn NEEDSENDColumn {
                get {
                    return this.columnNEEDSEND;
                }
            }

            public global::System.Data.DataColumn USEDCRTColumn {
                get {
                    return this.columnUSEDCRT;
                }
            }

            public global::System.Data.DataColumn CTYPEColumn {
                get {
                    return this.columnCTYPE;
                }
            }

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
                }
            }

            public global::System.Data.DataColumn ISSUERTYPEColumn {
                get {
                    return this.columnISSUERTYPE;
                }
            }

            public global::System.Data.DataColumn DISABLEDColumn {
                get {
                    return this.columnDISABLED;
                }
            }

            public global::System.Data.DataColumn ID_ORGColumn {
                get {
                    return this.columnID_ORG;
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

            public global::System.Data.DataColumn CERTINFOColumn {
                get {
                    return this.columnCERTINFO;
                }
            }

            public global::System.Data.DataColumn CHECKEDColumn {
                get {
                    return this.columnCHECKED;
                }
            }

            public global::System.Data.DataColumn NUMTELColumn {
                get {
                    return this.columnNUMTEL;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CERTIFRow this[int index] {
                get {
                    return ((CERTIFRow)(this.Rows[index]));
                }
            }

            public event CERTIFRowChangeEventHandler CERTIFRowChanging;

            public event CERTIFRowChangeEventHandler CERTIFRowChanged;

            public event CERTIFRowChangeEventHandler CERTIFRowDeleting;

            public event CERTIFRowChangeEventHandler CERTIFRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCERTIFRow(CERTIFRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CERTIFRow AddCERTIFRow(long CODE, int CERTBLOCK, byte[] CERTDATA, int CERTTYPE, string DEPT, string DRFO, global::System.DateTime DTEND, global::System.DateTime DTFROM, global::System.DateTime DTIMP, string EDRPOU, string EMAIL, int FORCRYPT, int FORSIGN, int ISGOV, short ISKEYINDEVICE, string ISNAME, short ISSMARTID, string NAME, string SERIAL, int SIGNLEVEL, string SN, string ISSUERNAME, int NEEDSEND, int USEDCRT, string CTYPE, string NUM, short ISSUERTYPE, string DISABLED, long ID_ORG, string MODUSER, global::System.DateTime MODDATE, string CERTINFO, string CHECKED, string NUMTEL) {
                CERTIFRow rowCERTIFRow = ((CERTIFRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        CERTBLOCK,
                        CERTDATA,
                        CERTTYPE,
                        DEPT,
                        DRFO,
                        DTEND,
                        DTFROM,
                        DTIMP,
                        EDRPOU,
                        EMAIL,
                        FORCRYPT,
                        FORSIGN,
                        ISGOV,
                        ISKEYINDEVICE,
                        ISNAME,
                        ISSMARTID,
                        NAME,
                        SERIAL,
                        SIGNLEVEL,
                        SN,
                        ISSUERNAME,
                        NEEDSEND,
                        USEDCRT,
                        CTYPE,
                        NUM,
                        ISSUERTYPE,
                        DISABLED,
                        ID_ORG,
                        MODUSER,
                        MODDATE,
                        CERTINFO,
                        CHECKED,
                        NUMTEL};
                rowCERTIFRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCERTIFRow);
                return rowCERTIFRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CERTIFRow FindByCODE(long CODE) {
                return ((CERTIFRow)(this.Rows.Find(new object[] {
                            CODE})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CERTIFDataTable cln = ((CERTIFDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CERTIFDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnCERTBLOCK = base.Columns["CERTBLOCK"];
                this.columnCERTDATA = base.Columns["CERTDATA"];
                this.columnCERTTYPE = base.Columns["CERTTYPE"];
                this.columnDEPT = base.Columns["DEPT"];
                this.columnDRFO = base.Columns["DRFO"];
                this.columnDTEND = base.Columns["DTEND"];
                this.columnDTFROM = base.Columns["DTFROM"];
                this.columnDTIMP = base.Columns["DTIMP"];
                this.columnEDRPOU = base.Columns["EDRPOU"];
                this.columnEMAIL = base.Columns["EMAIL"];
                this.columnFORCRYPT = base.Columns["FORCRYPT"];
                this.columnFORSIGN = base.Columns["FORSIGN"];
                this.columnISGOV = base.Columns["ISGOV"];
                this.columnISKEYINDEVICE = base.Columns["ISKEYINDEVICE"];
                this.columnISNAME = base.Columns["ISNAME"];
                this.columnISSMARTID = base.Columns["ISSMARTID"];
                this.columnNAME = base.Columns["NAME"];
                this.columnSERIAL = base.Columns["SERIAL"];
                this.columnSIGNLEVEL = base.Columns["SIGNLEVEL"];
                this.columnSN = base.Columns["SN"];
                this.columnISSUERNAME = base.Columns["ISSUERNAME"];
                this.columnNEEDSEND = base.Columns["NEEDSEND"];
                this.columnUSEDCRT = base.Columns["USEDCRT"];
                this.columnCTYPE = base.Columns["CTYPE"];
                this.columnNUM = base.Columns["NUM"];
                this.columnISSUERTYPE = base.Columns["ISSUERTYPE"];
                this.columnDISABLED = base.Columns["DISABLED"];
                this.columnID_ORG = base.Columns["ID_ORG"];
                this.columnMODUSER = base.Columns["MODUSER"];
                this.columnMODDATE = base.Columns["MODDATE"];
                this.columnCERTINFO = base.Columns["CERTINFO"];
                this.columnCHECKED = base.Columns["CHECKED"];
                this.columnNUMTEL = base.Columns["NUMTEL"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCERTBLOCK = new global::System.Data.DataColumn("CERTBLOCK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCERTBLOCK);
                this.columnCERTDATA = new global::System.Data.DataColumn("CERTDATA", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCERTDATA);
                this.columnCERTTYPE = new global::System.Data.DataColumn("CERTTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCERTTYPE);
                this.columnDEPT = new global::System.Data.DataColumn("DEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPT);
                this.columnDRFO = new global::System.Data.DataColumn("DRFO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDRFO);
                this.columnDTEND = new global::System.Data.DataColumn("DTEND", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDTEND);
                this.columnDTFROM = new global::System.Data.DataColumn("DTFROM", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDTFROM);
                this.columnDTIMP = new global::System.Data.DataColumn("DTIMP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDTIMP);
                this.columnEDRPOU = new global::System.Data.DataColumn("EDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDRPOU);
                this.columnEMAIL = new global::System.Data.DataColumn("EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL);
                this.columnFORCRYPT = new global::System.Data.DataColumn("FORCRYPT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORCRYPT);
                this.columnFORSIGN = new global::System.Data.DataColumn("FORSIGN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORSIGN);
                this.columnISGOV = new global::System.Data.DataColumn("ISGOV", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISGOV);
                this.columnISKEYINDEVICE = new global::System.Data.DataColumn("ISKEYINDEVICE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISKEYINDEVICE);
                this.columnISNAME = new global::System.Data.DataColumn("ISNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISNAME);
                this.columnISSMARTID = new global::System.Data.DataColumn("ISSMARTID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSMARTID);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnSERIAL = new global::System.Data.DataColumn("SERIAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERIAL);
                this.columnSIGNLEVEL = new global::System.Data.DataColumn("SIGNLEVEL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNLEVEL);
                this.columnSN = new global::System.Data.DataColumn("SN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSN);
                this.columnISSUERNAME = new global::System.Data.DataColumn("ISSUERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUERNAME);
                this.columnNEEDSEND = new global::System.Data.DataColumn("NEEDSEND", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNEEDSEND);
                this.columnUSEDCRT = new global::System.Data.DataColumn("USEDCRT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSEDCRT);
                this.columnCTYPE = new global::System.Data.DataColumn("CTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCTYPE);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnISSUERTYPE = new global::System.Data.DataColumn("ISSUERTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSUERTYPE);
                this.columnDISABLED = new global::System.Data.DataColumn("DISABLED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISABLED);
                this.columnID_ORG = new global::System.Data.DataColumn("ID_ORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID_ORG);
                this.columnMODUSER = new global::System.Data.DataColumn("MODUSER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODUSER);
                this.columnMODDATE = new global::System.Data.DataColumn("MODDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODDATE);
                this.columnCERTINFO = new global::System.Data.DataColumn("CERTINFO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCERTINFO);
                this.columnCHECKED = new global::System.Data.DataColumn("CHECKED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECKED);
                this.columnNUMTEL = new global::System.Data.DataColumn("NUMTEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMTEL);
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
            public CERTIFRow NewCERTIFRow() {
                return ((CERTIFRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CERTIFRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CERTIFRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CERTIFRowChanged != null)) {
                    this.CERTIFRowChanged(this, new CERTIFRowChangeEvent(((CERTIFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CERTIFRowChanging != null)) {
                    this.CERTIFRowChanging(this, new CERTIFRowChangeEvent(((CERTIFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CERTIFRowDeleted != null)) {
                    this.CERTIFRowDeleted(this, new CERTIFRowChangeEvent(((CERTIFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CERTIFRowDeleting != null)) {
                    this.CERTIFRowDeleting(this, new CERTIFRowChangeEvent(((CERTIFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCERTIFRow(CERTIFRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                CertDS ds = new CertDS();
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
                attribute2.FixedValue = "CERTIFDataTable";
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
        public partial class CERTREQDataTable : global::System.Data.TypedTableBase<CERTREQRow> {

            private global::System.Data.DataColumn columnACSKTYPE;

            private global::System.Data.DataColumn columnAPIID;

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnCONTR_ADR;

            private global::System.Data.DataColumn columnCONTR_IPN;

            private global::System.Data.DataColumn columnCONTR_TEL;

            private global::System.Data.DataColumn columnDOCNUM;

            private global::System.Data.DataColumn columnDT_END;

            private global::System.Data.DataColumn columnDT_START;

            private global::System.Data.DataColumn columnDTFILL;

            private global::System.Data.DataColumn columnEMAIL;

            private global::System.Data.DataColumn columnFROM_DOC;

            private global::System.Data.DataColumn columnISGEN;

            private global::System.Data.DataColumn columnISIMP;

            private global::System.Data.DataColumn columnISKEYINDEVICE;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnREQTYPE;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnORGEDRPOU;

            private global::System.Data.DataColumn columnSERIAL;

            private global::System.Data.DataColumn columnSERIAL2;

            private global::System.Data.DataColumn columnSMARTID;

            private global::System.Data.DataColumn columnTELORG;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnSTATUS;

            private global::System.Data.DataColumn columnSENDSTT;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnADMREGNOTES;

            private global::System.Data.DataColumn columnFORMCODE;

            private global::System.Data.DataColumn columnDEALER_INF;

            private global::System.Data.DataColumn columnCHECKED;

            private global::System.Data.DataColumn columnSIGN;

            private global::System.Data.DataColumn columnKVT;

            private global::System.Data.DataColumn columnACSKNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CERTREQDataTable() {
                this.TableName = "CERTREQ";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CERTREQDataTable(global::System.Data.DataTable table) {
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
            protected CERTREQDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ACSKTYPEColumn {
                get {
                    return this.columnACSKTYPE;
                }
            }

            public global::System.Data.DataColumn APIIDColumn {
                get {
                    return this.columnAPIID;
                }
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn CONTR_ADRColumn {
                get {
                    return this.columnCONTR_ADR;
                }
            }

            public global::System.Data.DataColumn CONTR_IPNColumn {
                get {
                    return this.columnCONTR_IPN;
                }
            }

            public global::System.Data.DataColumn CONTR_TELColumn {
                get {
                    return this.columnCONTR_TEL;
                }
            }

            public global::System.Data.DataColumn DOCNUMColumn {
                get {
                    return this.columnDOCNUM;
                }
            }

            public global::System.Data.DataColumn DT_ENDColumn {
                get {
                    return this.columnDT_END;
                }
            }

            public global::System.Data.DataColumn DT_STARTColumn {
                get {
                    return this.columnDT_START;
                }
            }

            public global::System.Data.DataColumn DTFILLColumn {
                get {
                    return this.columnDTFILL;
                }
            }

            public global::System.Data.DataColumn EMAILColumn {
                get {
                    return this.columnEMAIL;
                }
            }

            public global::System.Data.DataColumn FROM_DOCColumn {
                get {
                    return this.columnFROM_DOC;
                }
            }

            public global::System.Data.DataColumn ISGENColumn {
                get {
                    return this.columnISGEN;
                }
            }

            public global::System.Data.DataColumn ISIMPColumn {
                get {
                    return this.columnISIMP;
                }
            }

            public global::System.Data.DataColumn ISKEYINDEVICEColumn {
                get {
                    return this.columnISKEYINDEVICE;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn REQTYPEColumn {
                get {
                    return this.columnREQTYPE;
                }
            }

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
                }
            }

            public global::System.Data.DataColumn ORGEDRPOUColumn {
                get {
                    return this.columnORGEDRPOU;
                }
            }

            public global::System.Data.DataColumn SERIALColumn {
                get {
                    return this.columnSERIAL;
                }
            }

            public global::System.Data.DataColumn SERIAL2Column {
                get {
                    return this.columnSERIAL2;
                }
            }

            public global::System.Data.DataColumn SMARTIDColumn {
                get {
                    return this.columnSMARTID;
                }
            }

            public global::System.Data.DataColumn TELORGColumn {
                get {
                    return this.columnTELORG;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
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

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn ADMREGNOTESColumn {
                get {
                    return this.columnADMREGNOTES;
                }
            }

            public global::System.Data.DataColumn FORMCODEColumn {
                get {
                    return this.columnFORMCODE;
                }
            }

            public global::System.Data.DataColumn DEALER_INFColumn {
                get {
                    return this.columnDEALER_INF;
                }
            }

            public global::System.Data.DataColumn CHECKEDColumn {
                get {
                    return this.columnCHECKED;
                }
            }

            public global::System.Data.DataColumn SIGNColumn {
                get {
                    return this.columnSIGN;
                }
            }

            public global::System.Data.DataColumn KVTColumn {
                get {
                    return this.columnKVT;
                }
            }

            public global::System.Data.DataColumn ACSKNAMEColumn {
                get {
                    return this.columnACSKNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CERTREQRow this[int index] {
                get {
                    return ((CERTREQRow)(this.Rows[index]));
                }
            }

            public event CERTREQRowChangeEventHandler CERTREQRowChanging;

            public event CERTREQRowChangeEventHandler CERTREQRowChanged;

            public event CERTREQRowChangeEventHandler CERTREQRowDeleting;

            public event CERTREQRowChangeEventHandler CERTREQRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCERTREQRow(CERTREQRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CERTREQRow AddCERTREQRow(short ACSKTYPE, string APIID, long CARDCODE, string CONTR_ADR, string CONTR_IPN, string CONTR_TEL, string DOCNUM, global::System.DateTime DT_END, global::System.DateTime DT_START, global::System.DateTime DTFILL, string EMAIL, int FROM_DOC, int ISGEN, int ISIMP, short ISKEYINDEVICE, string NAME, int REQTYPE, string NUM, string ORGEDRPOU, string SERIAL, string SERIAL2, short SMARTID, string TELORG, long CODE, string STATUS, string SENDSTT, long IDORG, string ADMREGNOTES, long FORMCODE, string DEALER_INF, string CHECKED, string SIGN, string KVT, string ACSKNAME) {
                CERTREQRow rowCERTREQRow = ((CERTREQRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ACSKTYPE,
                        APIID,
                        CARDCODE,
                        CONTR_ADR,
                        CONTR_IPN,
                        CONTR_TEL,
                        DOCNUM,
                        DT_END,
                        DT_START,
                        DTFILL,
                        EMAIL,
                        FROM_DOC,
                        ISGEN,
                        ISIMP,
                        ISKEYINDEVICE,
                        NAME,
                        REQTYPE,
                        NUM,
                        ORGEDRPOU,
                        SERIAL,
                        SERIAL2,
                        SMARTID,
                        TELORG,
                        CODE,
                        STATUS,
                        SENDSTT,
                        IDORG,
                        ADMREGNOTES,
                        FORMCODE,
                        DEALER_INF,
                        CHECKED,
                        SIGN,
                        KVT,
                        ACSKNAME};
                rowCERTREQRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCERTREQRow);
                return rowCERTREQRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CERTREQDataTable cln = ((CERTREQDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CERTREQDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnACSKTYPE = base.Columns["ACSKTYPE"];
                this.columnAPIID = base.Columns["APIID"];
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnCONTR_ADR = base.Columns["CONTR_ADR"];
                this.columnCONTR_IPN = base.Columns["CONTR_IPN"];
                this.columnCONTR_TEL = base.Columns["CONTR_TEL"];
                this.columnDOCNUM = base.Columns["DOCNUM"];
                this.columnDT_END = base.Columns["DT_END"];
                this.columnDT_START = base.Columns["DT_START"];
                this.columnDTFILL = base.Columns["DTFILL"];
                this.columnEMAIL = base.Columns["EMAIL"];
                this.columnFROM_DOC = base.Columns["FROM_DOC"];
                this.columnISGEN = base.Columns["ISGEN"];
                this.columnISIMP = base.Columns["ISIMP"];
                this.columnISKEYINDEVICE = base.Columns["ISKEYINDEVICE"];
                this.columnNAME = base.Columns["NAME"];
                this.columnREQTYPE = base.Columns["REQTYPE"];
                this.columnNUM = base.Columns["NUM"];
                this.columnORGEDRPOU = base.Columns["ORGEDRPOU"];
                this.columnSERIAL = base.Columns["SERIAL"];
                this.columnSERIAL2 = base.Columns["SERIAL2"];
                this.columnSMARTID = base.Columns["SMARTID"];
                this.columnTELORG = base.Columns["TELORG"];
                this.columnCODE = base.Columns["CODE"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnSENDSTT = base.Columns["SENDSTT"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnADMREGNOTES = base.Columns["ADMREGNOTES"];
                this.columnFORMCODE = base.Columns["FORMCODE"];
                this.columnDEALER_INF = base.Columns["DEALER_INF"];
                this.columnCHECKED = base.Columns["CHECKED"];
                this.columnSIGN = base.Columns["SIGN"];
                this.columnKVT = base.Columns["KVT"];
                this.columnACSKNAME = base.Columns["ACSKNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnACSKTYPE = new global::System.Data.DataColumn("ACSKTYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACSKTYPE);
                this.columnAPIID = new global::System.Data.DataColumn("APIID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPIID);
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnCONTR_ADR = new global::System.Data.DataColumn("CONTR_ADR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTR_ADR);
                this.columnCONTR_IPN = new global::System.Data.DataColumn("CONTR_IPN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTR_IPN);
                this.columnCONTR_TEL = new global::System.Data.DataColumn("CONTR_TEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCONTR_TEL);
                this.columnDOCNUM = new global::System.Data.DataColumn("DOCNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNUM);
                this.columnDT_END = new global::System.Data.DataColumn("DT_END", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_END);
                this.columnDT_START = new global::System.Data.DataColumn("DT_START", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_START);
                this.columnDTFILL = new global::System.Data.DataColumn("DTFILL", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDTFILL);
                this.columnEMAIL = new global::System.Data.DataColumn("EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL);
                this.columnFROM_DOC = new global::System.Data.DataColumn("FROM_DOC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFROM_DOC);
                this.columnISGEN = new global::System.Data.DataColumn("ISGEN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISGEN);
                this.columnISIMP = new global::System.Data.DataColumn("ISIMP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISIMP);
                this.columnISKEYINDEVICE = new global::System.Data.DataColumn("ISKEYINDEVICE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISKEYINDEVICE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnREQTYPE = new global::System.Data.DataColumn("REQTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQTYPE);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnORGEDRPOU = new global::System.Data.DataColumn("ORGEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORGEDRPOU);
                this.columnSERIAL = new global::System.Data.DataColumn("SERIAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERIAL);
                this.columnSERIAL2 = new global::System.Data.DataColumn("SERIAL2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERIAL2);
                this.columnSMARTID = new global::System.Data.DataColumn("SMARTID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMARTID);
                this.columnTELORG = new global::System.Data.DataColumn("TELORG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTELORG);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnSENDSTT = new global::System.Data.DataColumn("SENDSTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTT);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnADMREGNOTES = new global::System.Data.DataColumn("ADMREGNOTES", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADMREGNOTES);
                this.columnFORMCODE = new global::System.Data.DataColumn("FORMCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORMCODE);
                this.columnDEALER_INF = new global::System.Data.DataColumn("DEALER_INF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEALER_INF);
                this.columnCHECKED = new global::System.Data.DataColumn("CHECKED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECKED);
                this.columnSIGN = new global::System.Data.DataColumn("SIGN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGN);
                this.columnKVT = new global::System.Data.DataColumn("KVT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKVT);
                this.columnACSKNAME = new global::System.Data.DataColumn("ACSKNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACSKNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CERTREQRow NewCERTREQRow() {
                return ((CERTREQRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CERTREQRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CERTREQRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CERTREQRowChanged != null)) {
                    this.CERTREQRowChanged(this, new CERTREQRowChangeEvent(((CERTREQRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CERTREQRowChanging != null)) {
                    this.CERTREQRowChanging(this, new CERTREQRowChangeEvent(((CERTREQRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CERTREQRowDeleted != null)) {
                    this.CERTREQRowDeleted(this, new CERTREQRowChangeEvent(((CERTREQRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CERTREQRowDeleting != null)) {
                    this.CERTREQRowDeleting(this, new CERTREQRowChangeEvent(((CERTREQRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCERTREQRow(CERTREQRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                CertDS ds = new CertDS();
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
                attribute2.FixedValue = "CERTREQDataTable";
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
        public partial class CERTIFRow : global::System.Data.DataRow {

            private CERTIFDataTable tableCERTIF;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CERTIFRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCERTIF = ((CERTIFDataTable)(this.Table));
            }

            public long CODE {
                get {
                    return ((long)(this[this.tableCERTIF.CODEColumn]));
                }
                set {
                    this[this.tableCERTIF.CODEColumn] = value;
                }
            }

            public int CERTBLOCK {
                get {
                    try {
                        return ((int)(this[this.tableCERTIF.CERTBLOCKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CERTBLOCK\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.CERTBLOCKColumn] = value;
                }
            }

            public byte[] CERTDATA {
                get {
                    try {
                        return ((byte[])(this[this.tableCERTIF.CERTDATAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CERTDATA\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.CERTDATAColumn] = value;
                }
            }

            public int CERTTYPE {
                get {
                    try {
                        return ((int)(this[this.tableCERTIF.CERTTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CERTTYPE\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.CERTTYPEColumn] = value;
                }
            }

            public string DEPT {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.DEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPT\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.DEPTColumn] = value;
                }
            }

            public string DRFO {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.DRFOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DRFO\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.DRFOColumn] = value;
                }
            }

            public global::System.DateTime DTEND {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCERTIF.DTENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DTEND\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.DTENDColumn] = value;
                }
            }

            public global::System.DateTime DTFROM {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCERTIF.DTFROMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DTFROM\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.DTFROMColumn] = value;
                }
            }

            public global::System.DateTime DTIMP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCERTIF.DTIMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DTIMP\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.DTIMPColumn] = value;
                }
            }

            public string EDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.EDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EDRPOU\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.EDRPOUColumn] = value;
                }
            }

            public string EMAIL {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.EMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EMAIL\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.EMAILColumn] = value;
                }
            }

            public int FORCRYPT {
                get {
                    try {
                        return ((int)(this[this.tableCERTIF.FORCRYPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORCRYPT\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.FORCRYPTColumn] = value;
                }
            }

            public int FORSIGN {
                get {
                    try {
                        return ((int)(this[this.tableCERTIF.FORSIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORSIGN\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.FORSIGNColumn] = value;
                }
            }

            public int ISGOV {
                get {
                    try {
                        return ((int)(this[this.tableCERTIF.ISGOVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISGOV\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.ISGOVColumn] = value;
                }
            }

            public short ISKEYINDEVICE {
                get {
                    try {
                        return ((short)(this[this.tableCERTIF.ISKEYINDEVICEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISKEYINDEVICE\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.ISKEYINDEVICEColumn] = value;
                }
            }

            public string ISNAME {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.ISNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISNAME\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.ISNAMEColumn] = value;
                }
            }

            public short ISSMARTID {
                get {
                    try {
                        return ((short)(this[this.tableCERTIF.ISSMARTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISSMARTID\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.ISSMARTIDColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.NAMEColumn] = value;
                }
            }

            public string SERIAL {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.SERIALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SERIAL\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.SERIALColumn] = value;
                }
            }

            public int SIGNLEVEL {
                get {
                    try {
                        return ((int)(this[this.tableCERTIF.SIGNLEVELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNLEVEL\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.SIGNLEVELColumn] = value;
                }
            }

            public string SN {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.SNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SN\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.SNColumn] = value;
                }
            }

            public string ISSUERNAME {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.ISSUERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISSUERNAME\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.ISSUERNAMEColumn] = value;
                }
            }

            public int NEEDSEND {
                get {
                    try {
                        return ((int)(this[this.tableCERTIF.NEEDSENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NEEDSEND\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.NEEDSENDColumn] = value;
                }
            }

            public int USEDCRT {
                get {
                    try {
                        return ((int)(this[this.tableCERTIF.USEDCRTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USEDCRT\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.USEDCRTColumn] = value;
                }
            }

            public string CTYPE {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.CTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CTYPE\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.CTYPEColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.NUMColumn] = value;
                }
            }

            public short ISSUERTYPE {
                get {
                    try {
                        return ((short)(this[this.tableCERTIF.ISSUERTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISSUERTYPE\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.ISSUERTYPEColumn] = value;
                }
            }

            public string DISABLED {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.DISABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DISABLED\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.DISABLEDColumn] = value;
                }
            }

            public long ID_ORG {
                get {
                    try {
                        return ((long)(this[this.tableCERTIF.ID_ORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ID_ORG\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.ID_ORGColumn] = value;
                }
            }

            public string MODUSER {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.MODUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODUSER\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.MODUSERColumn] = value;
                }
            }

            public global::System.DateTime MODDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCERTIF.MODDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODDATE\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.MODDATEColumn] = value;
                }
            }

            public string CERTINFO {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.CERTINFOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CERTINFO\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.CERTINFOColumn] = value;
                }
            }

            public string CHECKED {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.CHECKEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECKED\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.CHECKEDColumn] = value;
                }
            }

            public string NUMTEL {
                get {
                    try {
                        return ((string)(this[this.tableCERTIF.NUMTELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUMTEL\' в таблице \'CERTIF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTIF.NUMTELColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCERTBLOCKNull() {
                return this.IsNull(this.tableCERTIF.CERTBLOCKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCERTBLOCKNull() {
                this[this.tableCERTIF.CERTBLOCKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCERTDATANull() {
                return this.IsNull(this.tableCERTIF.CERTDATAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCERTDATANull() {
                this[this.tableCERTIF.CERTDATAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCERTTYPENull() {
                return this.IsNull(this.tableCERTIF.CERTTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCERTTYPENull() {
                this[this.tableCERTIF.CERTTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPTNull() {
                return this.IsNull(this.tableCERTIF.DEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPTNull() {
                this[this.tableCERTIF.DEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDRFONull() {
                return this.IsNull(this.tableCERTIF.DRFOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDRFONull() {
                this[this.tableCERTIF.DRFOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDTENDNull() {
                return this.IsNull(this.tableCERTIF.DTENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDTENDNull() {
                this[this.tableCERTIF.DTENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDTFROMNull() {
                return this.IsNull(this.tableCERTIF.DTFROMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDTFROMNull() {
                this[this.tableCERTIF.DTFROMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDTIMPNull() {
                return this.IsNull(this.tableCERTIF.DTIMPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDTIMPNull() {
                this[this.tableCERTIF.DTIMPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEDRPOUNull() {
                return this.IsNull(this.tableCERTIF.EDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEDRPOUNull() {
                this[this.tableCERTIF.EDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEMAILNull() {
                return this.IsNull(this.tableCERTIF.EMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEMAILNull() {
                this[this.tableCERTIF.EMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORCRYPTNull() {
                return this.IsNull(this.tableCERTIF.FORCRYPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORCRYPTNull() {
                this[this.tableCERTIF.FORCRYPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORSIGNNull() {
                return this.IsNull(this.tableCERTIF.FORSIGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORSIGNNull() {
                this[this.tableCERTIF.FORSIGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISGOVNull() {
                return this.IsNull(this.tableCERTIF.ISGOVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISGOVNull() {
                this[this.tableCERTIF.ISGOVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISKEYINDEVICENull() {
                return this.IsNull(this.tableCERTIF.ISKEYINDEVICEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISKEYINDEVICENull() {
                this[this.tableCERTIF.ISKEYINDEVICEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISNAMENull() {
                return this.IsNull(this.tableCERTIF.ISNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISNAMENull() {
                this[this.tableCERTIF.ISNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISSMARTIDNull() {
                return this.IsNull(this.tableCERTIF.ISSMARTIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISSMARTIDNull() {
                this[this.tableCERTIF.ISSMARTIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableCERTIF.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableCERTIF.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSERIALNull() {
                return this.IsNull(this.tableCERTIF.SERIALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSERIALNull() {
                this[this.tableCERTIF.SERIALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNLEVELNull() {
                return this.IsNull(this.tableCERTIF.SIGNLEVELColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNLEVELNull() {
                this[this.tableCERTIF.SIGNLEVELColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSNNull() {
                return this.IsNull(this.tableCERTIF.SNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSNNull() {
                this[this.tableCERTIF.SNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISSUERNAMENull() {
                return this.IsNull(this.tableCERTIF.ISSUERNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISSUERNAMENull() {
                this[this.tableCERTIF.ISSUERNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNEEDSENDNull() {
                return this.IsNull(this.tableCERTIF.NEEDSENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNEEDSENDNull() {
                this[this.tableCERTIF.NEEDSENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSEDCRTNull() {
                return this.IsNull(this.tableCERTIF.USEDCRTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSEDCRTNull() {
                this[this.tableCERTIF.USEDCRTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCTYPENull() {
                return this.IsNull(this.tableCERTIF.CTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCTYPENull() {
                this[this.tableCERTIF.CTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableCERTIF.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableCERTIF.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISSUERTYPENull() {
                return this.IsNull(this.tableCERTIF.ISSUERTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISSUERTYPENull() {
                this[this.tableCERTIF.ISSUERTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDISABLEDNull() {
                return this.IsNull(this.tableCERTIF.DISABLEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDISABLEDNull() {
                this[this.tableCERTIF.DISABLEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsID_ORGNull() {
                return this.IsNull(this.tableCERTIF.ID_ORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetID_ORGNull() {
                this[this.tableCERTIF.ID_ORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODUSERNull() {
                return this.IsNull(this.tableCERTIF.MODUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODUSERNull() {
                this[this.tableCERTIF.MODUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODDATENull() {
                return this.IsNull(this.tableCERTIF.MODDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODDATENull() {
                this[this.tableCERTIF.MODDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCERTINFONull() {
                return this.IsNull(this.tableCERTIF.CERTINFOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCERTINFONull() {
                this[this.tableCERTIF.CERTINFOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKEDNull() {
                return this.IsNull(this.tableCERTIF.CHECKEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKEDNull() {
                this[this.tableCERTIF.CHECKEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMTELNull() {
                return this.IsNull(this.tableCERTIF.NUMTELColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMTELNull() {
                this[this.tableCERTIF.NUMTELColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CERTREQRow : global::System.Data.DataRow {

            private CERTREQDataTable tableCERTREQ;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CERTREQRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCERTREQ = ((CERTREQDataTable)(this.Table));
            }

            public short ACSKTYPE {
                get {
                    try {
                        return ((short)(this[this.tableCERTREQ.ACSKTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACSKTYPE\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.ACSKTYPEColumn] = value;
                }
            }

            public string APIID {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.APIIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APIID\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.APIIDColumn] = value;
                }
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableCERTREQ.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.CARDCODEColumn] = value;
                }
            }

            public string CONTR_ADR {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.CONTR_ADRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CONTR_ADR\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.CONTR_ADRColumn] = value;
                }
            }

            public string CONTR_IPN {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.CONTR_IPNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CONTR_IPN\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.CONTR_IPNColumn] = value;
                }
            }

            public string CONTR_TEL {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.CONTR_TELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CONTR_TEL\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.CONTR_TELColumn] = value;
                }
            }

            public string DOCNUM {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.DOCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNUM\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.DOCNUMColumn] = value;
                }
            }

            public global::System.DateTime DT_END {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCERTREQ.DT_ENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_END\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.DT_ENDColumn] = value;
                }
            }

            public global::System.DateTime DT_START {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCERTREQ.DT_STARTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_START\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.DT_STARTColumn] = value;
                }
            }

            public global::System.DateTime DTFILL {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCERTREQ.DTFILLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DTFILL\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.DTFILLColumn] = value;
                }
            }

            public string EMAIL {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.EMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EMAIL\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.EMAILColumn] = value;
                }
            }

            public int FROM_DOC {
                get {
                    try {
                        return ((int)(this[this.tableCERTREQ.FROM_DOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FROM_DOC\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.FROM_DOCColumn] = value;
                }
            }

            public int ISGEN {
                get {
                    try {
                        return ((int)(this[this.tableCERTREQ.ISGENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISGEN\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.ISGENColumn] = value;
                }
            }

            public int ISIMP {
                get {
                    try {
                        return ((int)(this[this.tableCERTREQ.ISIMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISIMP\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.ISIMPColumn] = value;
                }
            }

            public short ISKEYINDEVICE {
                get {
                    try {
                        return ((short)(this[this.tableCERTREQ.ISKEYINDEVICEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISKEYINDEVICE\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.ISKEYINDEVICEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.NAMEColumn] = value;
                }
            }

            public int REQTYPE {
                get {
                    try {
                        return ((int)(this[this.tableCERTREQ.REQTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REQTYPE\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.REQTYPEColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.NUMColumn] = value;
                }
            }

            public string ORGEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.ORGEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORGEDRPOU\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.ORGEDRPOUColumn] = value;
                }
            }

            public string SERIAL {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.SERIALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SERIAL\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.SERIALColumn] = value;
                }
            }

            public string SERIAL2 {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.SERIAL2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SERIAL2\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.SERIAL2Column] = value;
                }
            }

            public short SMARTID {
                get {
                    try {
                        return ((short)(this[this.tableCERTREQ.SMARTIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SMARTID\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.SMARTIDColumn] = value;
                }
            }

            public string TELORG {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.TELORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TELORG\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.TELORGColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableCERTREQ.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.CODEColumn] = value;
                }
            }

            public string STATUS {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.STATUSColumn] = value;
                }
            }

            public string SENDSTT {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.SENDSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTT\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.SENDSTTColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableCERTREQ.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.IDORGColumn] = value;
                }
            }

            public string ADMREGNOTES {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.ADMREGNOTESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADMREGNOTES\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.ADMREGNOTESColumn] = value;
                }
            }

            public long FORMCODE {
                get {
                    try {
                        return ((long)(this[this.tableCERTREQ.FORMCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMCODE\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.FORMCODEColumn] = value;
                }
            }

            public string DEALER_INF {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.DEALER_INFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEALER_INF\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.DEALER_INFColumn] = value;
                }
            }

            public string CHECKED {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.CHECKEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECKED\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.CHECKEDColumn] = value;
                }
            }

            public string SIGN {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.SIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGN\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.SIGNColumn] = value;
                }
            }

            public string KVT {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.KVTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVT\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.KVTColumn] = value;
                }
            }

            public string ACSKNAME {
                get {
                    try {
                        return ((string)(this[this.tableCERTREQ.ACSKNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACSKNAME\' в таблице \'CERTREQ\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCERTREQ.ACSKNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACSKTYPENull() {
                return this.IsNull(this.tableCERTREQ.ACSKTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACSKTYPENull() {
                this[this.tableCERTREQ.ACSKTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPIIDNull() {
                return this.IsNull(this.tableCERTREQ.APIIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPIIDNull() {
                this[this.tableCERTREQ.APIIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableCERTREQ.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableCERTREQ.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCONTR_ADRNull() {
                return this.IsNull(this.tableCERTREQ.CONTR_ADRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCONTR_ADRNull() {
                this[this.tableCERTREQ.CONTR_ADRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCONTR_IPNNull() {
                return this.IsNull(this.tableCERTREQ.CONTR_IPNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCONTR_IPNNull() {
                this[this.tableCERTREQ.CONTR_IPNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCONTR_TELNull() {
                return this.IsNull(this.tableCERTREQ.CONTR_TELColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCONTR_TELNull() {
                this[this.tableCERTREQ.CONTR_TELColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNUMNull() {
                return this.IsNull(this.tableCERTREQ.DOCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNUMNull() {
                this[this.tableCERTREQ.DOCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ENDNull() {
                return this.IsNull(this.tableCERTREQ.DT_ENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ENDNull() {
                this[this.tableCERTREQ.DT_ENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_STARTNull() {
                return this.IsNull(this.tableCERTREQ.DT_STARTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_STARTNull() {
                this[this.tableCERTREQ.DT_STARTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDTFILLNull() {
                return this.IsNull(this.tableCERTREQ.DTFILLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDTFILLNull() {
                this[this.tableCERTREQ.DTFILLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEMAILNull() {
                return this.IsNull(this.tableCERTREQ.EMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEMAILNull() {
                this[this.tableCERTREQ.EMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFROM_DOCNull() {
                return this.IsNull(this.tableCERTREQ.FROM_DOCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFROM_DOCNull() {
                this[this.tableCERTREQ.FROM_DOCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISGENNull() {
                return this.IsNull(this.tableCERTREQ.ISGENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISGENNull() {
                this[this.tableCERTREQ.ISGENColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISIMPNull() {
                return this.IsNull(this.tableCERTREQ.ISIMPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISIMPNull() {
                this[this.tableCERTREQ.ISIMPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISKEYINDEVICENull() {
                return this.IsNull(this.tableCERTREQ.ISKEYINDEVICEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISKEYINDEVICENull() {
                this[this.tableCERTREQ.ISKEYINDEVICEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableCERTREQ.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableCERTREQ.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREQTYPENull() {
                return this.IsNull(this.tableCERTREQ.REQTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREQTYPENull() {
                this[this.tableCERTREQ.REQTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableCERTREQ.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableCERTREQ.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsORGEDRPOUNull() {
                return this.IsNull(this.tableCERTREQ.ORGEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetORGEDRPOUNull() {
                this[this.tableCERTREQ.ORGEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSERIALNull() {
                return this.IsNull(this.tableCERTREQ.SERIALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSERIALNull() {
                this[this.tableCERTREQ.SERIALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSERIAL2Null() {
                return this.IsNull(this.tableCERTREQ.SERIAL2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSERIAL2Null() {
                this[this.tableCERTREQ.SERIAL2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSMARTIDNull() {
                return this.IsNull(this.tableCERTREQ.SMARTIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSMARTIDNull() {
                this[this.tableCERTREQ.SMARTIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTELORGNull() {
                return this.IsNull(this.tableCERTREQ.TELORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTELORGNull() {
                this[this.tableCERTREQ.TELORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableCERTREQ.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableCERTREQ.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableCERTREQ.STATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSNull() {
                this[this.tableCERTREQ.STATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNull() {
                return this.IsNull(this.tableCERTREQ.SENDSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNull() {
                this[this.tableCERTREQ.SENDSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableCERTREQ.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableCERTREQ.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADMREGNOTESNull() {
                return this.IsNull(this.tableCERTREQ.ADMREGNOTESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADMREGNOTESNull() {
                this[this.tableCERTREQ.ADMREGNOTESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMCODENull() {
                return this.IsNull(this.tableCERTREQ.FORMCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMCODENull() {
                this[this.tableCERTREQ.FORMCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEALER_INFNull() {
                return this.IsNull(this.tableCERTREQ.DEALER_INFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEALER_INFNull() {
                this[this.tableCERTREQ.DEALER_INFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKEDNull() {
                return this.IsNull(this.tableCERTREQ.CHECKEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKEDNull() {
                this[this.tableCERTREQ.CHECKEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNNull() {
                return this.IsNull(this.tableCERTREQ.SIGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNNull() {
                this[this.tableCERTREQ.SIGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVTNull() {
                return this.IsNull(this.tableCERTREQ.KVTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVTNull() {
                this[this.tableCERTREQ.KVTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACSKNAMENull() {
                return this.IsNull(this.tableCERTREQ.ACSKNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACSKNAMENull() {
                this[this.tableCERTREQ.ACSKNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CERTIFRowChangeEvent : global::System.EventArgs {

            private CERTIFRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CERTIFRowChangeEvent(CERTIFRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CERTIFRow Row {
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
        public class CERTREQRowChangeEvent : global::System.EventArgs {

            private CERTREQRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CERTREQRowChangeEvent(CERTREQRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CERTREQRow Row {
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
