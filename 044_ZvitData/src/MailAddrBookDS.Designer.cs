namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("MailAddrBookDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class MailAddrBookDS : global::System.Data.DataSet {

        private ADDRBOOKDataTable tableADDRBOOK;

        private CHKADDRDataTable tableCHKADDR;

        private MAILSERVERSDataTable tableMAILSERVERS;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public MailAddrBookDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected MailAddrBookDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public ADDRBOOKDataTable ADDRBOOK {
            get {
                return this.tableADDRBOOK;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CHKADDRDataTable CHKADDR {
            get {
                return this.tableCHKADDR;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MAILSERVERSDataTable MAILSERVERS {
            get {
                return this.tableMAILSERVERS;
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
            MailAddrBookDS cln = ((MailAddrBookDS)(base.Clone()));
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
            if ((ds.Tables["ADDRBOOK"] != null)) {
                base.Tables.Add(new ADDRBOOKDataTable(ds.Tables["ADDRBOOK"]));
            }
            if ((ds.Tables["CHKADDR"] != null)) {
                base.Tables.Add(new CHKADDRDataTable(ds.Tables["CHKADDR"]));
            }
            if ((ds.Tables["MAILSERVERS"] != null)) {
                base.Tables.Add(new MAILSERVERSDataTable(ds.Tables["MAILSERVERS"]));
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
            this.tableADDRBOOK = ((ADDRBOOKDataTable)(base.Tables["ADDRBOOK"]));
            if ((initTable == true)) {
                if ((this.tableADDRBOOK != null)) {
                    this.tableADDRBOOK.InitVars();
                }
            }
            this.tableCHKADDR = ((CHKADDRDataTable)(base.Tables["CHKADDR"]));
            if ((initTable == true)) {
                if ((this.tableCHKADDR != null)) {
                    this.tableCHKADDR.InitVars();
                }
            }
            this.tableMAILSERVERS = ((MAILSERVERSDataTable)(base.Tables["MAILSERVERS"]));
            if ((initTable == true)) {
                if ((this.tableMAILSERVERS != null)) {
                    this.tableMAILSERVERS.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "MailAddrBookDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MailAddrBookDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableADDRBOOK = new ADDRBOOKDataTable();
            base.Tables.Add(this.tableADDRBOOK);
            this.tableCHKADDR = new CHKADDRDataTable();
            base.Tables.Add(this.tableCHKADDR);
            this.tableMAILSERVERS = new MAILSERVERSDataTable();
            base.Tables.Add(this.tableMAILSERVERS);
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
            MailAddrBookDS ds = new MailAddrBookDS();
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

        public delegate void ADDRBOOKRowChangeEventHandler(object sender, ADDRBOOKRowChangeEvent e);

        public delegate void CHKADDRRowChangeEventHandler(object sender, CHKADDRRowChangeEvent e);

        public delegate void MAILSERVERSRowChangeEventHandler(object sender, MAILSERVERSRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ADDRBOOKDataTable : global::System.Data.TypedTableBase<ADDRBOOKRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCERTSERIAL;

            private global::System.Data.DataColumn columnDTEND;

            private global::System.Data.DataColumn columnRCVDEPT;

            private global::System.Data.DataColumn columnRCVEMAIL;

            private global::System.Data.DataColumn columnRCVNAME;

            private global::System.Data.DataColumn columnRCVPARENT;

            private global::System.Data.DataColumn columnUSECRYPT;

            private global::System.Data.DataColumn columnUSESPECOP;

            private global::System.Data.DataColumn columnWEBSERVICEADDR;

            private global::System.Data.DataColumn columnWEBSERVICE;

            private global::System.Data.DataColumn columnRCVORG;

            private global::System.Data.DataColumn columnRCVTYPE;

            private global::System.Data.DataColumn columnTESTADDR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ADDRBOOKDataTable() {
                this.TableName = "ADDRBOOK";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ADDRBOOKDataTable(global::System.Data.DataTable table) {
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
            protected ADDRBOOKDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CERTSERIALColumn {
                get {
                    return this.columnCERTSERIAL;
                }
            }

            public global::System.Data.DataColumn DTENDColumn {
                get {
                    return this.columnDTEND;
                }
            }

            public global::System.Data.DataColumn RCVDEPTColumn {
                get {
                    return this.columnRCVDEPT;
                }
            }

            public global::System.Data.DataColumn RCVEMAILColumn {
                get {
                    return this.columnRCVEMAIL;
                }
            }

            public global::System.Data.DataColumn RCVNAMEColumn {
                get {
                    return this.columnRCVNAME;
                }
            }

            public global::System.Data.DataColumn RCVPARENTColumn {
                get {
                    return this.columnRCVPARENT;
                }
            }

            public global::System.Data.DataColumn USECRYPTColumn {
                get {
                    return this.columnUSECRYPT;
                }
            }

            public global::System.Data.DataColumn USESPECOPColumn {
                get {
                    return this.columnUSESPECOP;
                }
            }

            public global::System.Data.DataColumn WEBSERVICEADDRColumn {
                get {
                    return this.columnWEBSERVICEADDR;
                }
            }

            public global::System.Data.DataColumn WEBSERVICEColumn {
                get {
                    return this.columnWEBSERVICE;
                }
            }

            public global::System.Data.DataColumn RCVORGColumn {
                get {
                    return this.columnRCVORG;
                }
            }

            public global::System.Data.DataColumn RCVTYPEColumn {
                get {
                    return this.columnRCVTYPE;
                }
            }

            public global::System.Data.DataColumn TESTADDRColumn {
                get {
                    return this.columnTESTADDR;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ADDRBOOKRow this[int index] {
                get {
                    return ((ADDRBOOKRow)(this.Rows[index]));
                }
            }

            public event ADDRBOOKRowChangeEventHandler ADDRBOOKRowChanging;

            public event ADDRBOOKRowChangeEventHandler ADDRBOOKRowChanged;

            public event ADDRBOOKRowChangeEventHandler ADDRBOOKRowDeleting;

            public event ADDRBOOKRowChangeEventHandler ADDRBOOKRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddADDRBOOKRow(ADDRBOOKRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ADDRBOOKRow AddADDRBOOKRow(long CODE, string CERTSERIAL, global::System.DateTime DTEND, string RCVDEPT, string RCVEMAIL, string RCVNAME, string RCVPARENT, int USECRYPT, int USESPECOP, string WEBSERVICEADDR, short WEBSERVICE, long RCVORG, int RCVTYPE, short TESTADDR) {
                ADDRBOOKRow rowADDRBOOKRow = ((ADDRBOOKRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        CERTSERIAL,
                        DTEND,
                        RCVDEPT,
                        RCVEMAIL,
                        RCVNAME,
                        RCVPARENT,
                        USECRYPT,
                        USESPECOP,
                        WEBSERVICEADDR,
                        WEBSERVICE,
                        RCVORG,
                        RCVTYPE,
                        TESTADDR};
                rowADDRBOOKRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowADDRBOOKRow);
                return rowADDRBOOKRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ADDRBOOKDataTable cln = ((ADDRBOOKDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ADDRBOOKDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnCERTSERIAL = base.Columns["CERTSERIAL"];
                this.columnDTEND = base.Columns["DTEND"];
                this.columnRCVDEPT = base.Columns["RCVDEPT"];
                this.columnRCVEMAIL = base.Columns["RCVEMAIL"];
                this.columnRCVNAME = base.Columns["RCVNAME"];
                this.columnRCVPARENT = base.Columns["RCVPARENT"];
                this.columnUSECRYPT = base.Columns["USECRYPT"];
                this.columnUSESPECOP = base.Columns["USESPECOP"];
                this.columnWEBSERVICEADDR = base.Columns["WEBSERVICEADDR"];
                this.columnWEBSERVICE = base.Columns["WEBSERVICE"];
                this.columnRCVORG = base.Columns["RCVORG"];
                this.columnRCVTYPE = base.Columns["RCVTYPE"];
                this.columnTESTADDR = base.Columns["TESTADDR"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCERTSERIAL = new global::System.Data.DataColumn("CERTSERIAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCERTSERIAL);
                this.columnDTEND = new global::System.Data.DataColumn("DTEND", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDTEND);
                this.columnRCVDEPT = new global::System.Data.DataColumn("RCVDEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRCVDEPT);
                this.columnRCVEMAIL = new global::System.Data.DataColumn("RCVEMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRCVEMAIL);
                this.columnRCVNAME = new global::System.Data.DataColumn("RCVNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRCVNAME);
                this.columnRCVPARENT = new global::System.Data.DataColumn("RCVPARENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRCVPARENT);
                this.columnUSECRYPT = new global::System.Data.DataColumn("USECRYPT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSECRYPT);
                this.columnUSESPECOP = new global::System.Data.DataColumn("USESPECOP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSESPECOP);
                this.columnWEBSERVICEADDR = new global::System.Data.DataColumn("WEBSERVICEADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWEBSERVICEADDR);
                this.columnWEBSERVICE = new global::System.Data.DataColumn("WEBSERVICE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWEBSERVICE);
                this.columnRCVORG = new global::System.Data.DataColumn("RCVORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRCVORG);
                this.columnRCVTYPE = new global::System.Data.DataColumn("RCVTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRCVTYPE);
                this.columnTESTADDR = new global::System.Data.DataColumn("TESTADDR", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTESTADDR);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ADDRBOOKRow NewADDRBOOKRow() {
                return ((ADDRBOOKRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ADDRBOOKRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ADDRBOOKRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ADDRBOOKRowChanged != null)) {
                    this.ADDRBOOKRowChanged(this, new ADDRBOOKRowChangeEvent(((ADDRBOOKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ADDRBOOKRowChanging != null)) {
                    this.ADDRBOOKRowChanging(this, new ADDRBOOKRowChangeEvent(((ADDRBOOKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ADDRBOOKRowDeleted != null)) {
                    this.ADDRBOOKRowDeleted(this, new ADDRBOOKRowChangeEvent(((ADDRBOOKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ADDRBOOKRowDeleting != null)) {
                    this.ADDRBOOKRowDeleting(this, new ADDRBOOKRowChangeEvent(((ADDRBOOKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveADDRBOOKRow(ADDRBOOKRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MailAddrBookDS ds = new MailAddrBookDS();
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
                attribute2.FixedValue = "ADDRBOOKDataTable";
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
        public partial class CHKADDRDataTable : global::System.Data.TypedTableBase<CHKADDRRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CHKADDRDataTable() {
                this.TableName = "CHKADDR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CHKADDRDataTable(global::System.Data.DataTable table) {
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
            protected CHKADDRDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CHKADDRRow this[int index] {
                get {
                    return ((CHKADDRRow)(this.Rows[index]));
                }
            }

            public event CHKADDRRowChangeEventHandler CHKADDRRowChanging;

            public event CHKADDRRowChangeEventHandler CHKADDRRowChanged;

            public event CHKADDRRowChangeEventHandler CHKADDRRowDeleting;

            public event CHKADDRRowChangeEventHandler CHKADDRRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCHKADDRRow(CHKADDRRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CHKADDRRow AddCHKADDRRow() {
                CHKADDRRow rowCHKADDRRow = ((CHKADDRRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowCHKADDRRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCHKADDRRow);
                return rowCHKADDRRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CHKADDRDataTable cln = ((CHKADDRDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CHKADDRDataTable();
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
            public CHKADDRRow NewCHKADDRRow() {
                return ((CHKADDRRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CHKADDRRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CHKADDRRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CHKADDRRowChanged != null)) {
                    this.CHKADDRRowChanged(this, new CHKADDRRowChangeEvent(((CHKADDRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CHKADDRRowChanging != null)) {
                    this.CHKADDRRowChanging(this, new CHKADDRRowChangeEvent(((CHKADDRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CHKADDRRowDeleted != null)) {
                    this.CHKADDRRowDeleted(this, new CHKADDRRowChangeEvent(((CHKADDRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CHKADDRRowDeleting != null)) {
                    this.CHKADDRRowDeleting(this, new CHKADDRRowChangeEvent(((CHKADDRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCHKADDRRow(CHKADDRRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MailAddrBookDS ds = new MailAddrBookDS();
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
                attribute2.FixedValue = "CHKADDRDataTable";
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
        public partial class MAILSERVERSDataTable : global::System.Data.TypedTableBase<MAILSERVERSRow> {

            private global::System.Data.DataColumn columnAPPLICATION_ID;

            private global::System.Data.DataColumn columnCLEARMBOX;

            private global::System.Data.DataColumn columnCLIENT_ID;

            private global::System.Data.DataColumn columnCLIENT_SECRET;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCRYPTMAIL;

            private global::System.Data.DataColumn columnEMAIL;

            private global::System.Data.DataColumn columnGATEADDR;

            private global::System.Data.DataColumn columnGATENUM;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnIS_ENCODE;

            private global::System.Data.DataColumn columnOAUTH;

            private global::System.Data.DataColumn columnOWN_APPLICATION;

            private global::System.Data.DataColumn columnOWN_GOOGLE_APPLICATION;

            private global::System.Data.DataColumn columnPOP3_AUTH;

            private global::System.Data.DataColumn columnPOP3_LOGIN;

            private global::System.Data.DataColumn columnPOP3_PASS;

            private global::System.Data.DataColumn columnPOP3_PORT;

            private global::System.Data.DataColumn columnPOP3_SERVER;

            private global::System.Data.DataColumn columnPOP3_SSL;

            private global::System.Data.DataColumn columnPROTO;

            private global::System.Data.DataColumn columnSMTP_AUTH;

            private global::System.Data.DataColumn columnSMTP_LOGIN;

            private global::System.Data.DataColumn columnSMTP_PASS;

            private global::System.Data.DataColumn columnSMTP_PORT;

            private global::System.Data.DataColumn columnSMTP_SERVER;

            private global::System.Data.DataColumn columnSMTP_SSL;

            private global::System.Data.DataColumn columnTENANT_ID;

            private global::System.Data.DataColumn columnUSEFOLDERS;

            private global::System.Data.DataColumn columnUSEGATE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MAILSERVERSDataTable() {
                this.TableName = "MAILSERVERS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal MAILSERVERSDataTable(global::System.Data.DataTable table) {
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
            protected MAILSERVERSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn APPLICATION_IDColumn {
                get {
                    return this.columnAPPLICATION_ID;
                }
            }

            public global::System.Data.DataColumn CLEARMBOXColumn {
                get {
                    return this.columnCLEARMBOX;
                }
            }

            public global::System.Data.DataColumn CLIENT_IDColumn {
                get {
                    return this.columnCLIENT_ID;
                }
            }

            public global::System.Data.DataColumn CLIENT_SECRETColumn {
                get {
                    return this.columnCLIENT_SECRET;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CRYPTMAILColumn {
                get {
                    return this.columnCRYPTMAIL;
                }
            }

            public global::System.Data.DataColumn EMAILColumn {
                get {
                    return this.columnEMAIL;
                }
            }

            public global::System.Data.DataColumn GATEADDRColumn {
                get {
                    return this.columnGATEADDR;
                }
            }

            public global::System.Data.DataColumn GATENUMColumn {
                get {
                    return this.columnGATENUM;
                }
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn IS_ENCODEColumn {
                get {
                    return this.columnIS_ENCODE;
                }
            }

            public global::System.Data.DataColumn OAUTHColumn {
                get {
                    return this.columnOAUTH;
                }
            }

            public global::System.Data.DataColumn OWN_APPLICATIONColumn {
                get {
                    return this.columnOWN_APPLICATION;
                }
            }

            public global::System.Data.DataColumn OWN_GOOGLE_APPLICATIONColumn {
                get {
                    return this.columnOWN_GOOGLE_APPLICATION;
                }
            }

            public global::System.Data.DataColumn POP3_AUTHColumn {
                get {
                    return this.columnPOP3_AUTH;
                }
            }

            public global::System.Data.DataColumn POP3_LOGINColumn {
                get {
                    return this.columnPOP3_LOGIN;
                }
            }

            public global::System.Data.DataColumn POP3_PASSColumn {
                get {
                    return this.columnPOP3_PASS;
                }
            }

            public global::System.Data.DataColumn POP3_PORTColumn {
                get {
                    return this.columnPOP3_PORT;
                }
            }

            public global::System.Data.DataColumn POP3_SERVERColumn {
                get {
                    return this.columnPOP3_SERVER;
                }
            }

            public global::System.Data.DataColumn POP3_SSLColumn {
                get {
                    return this.columnPOP3_SSL;
                }
            }

            public global::System.Data.DataColumn PROTOColumn {
                get {
                    return this.columnPROTO;
                }
            }

            public global::System.Data.DataColumn SMTP_AUTHColumn {
                get {
                    return this.columnSMTP_AUTH;
                }
            }

            public global::System.Data.DataColumn SMTP_LOGINColumn {
                get {
                    return this.columnSMTP_LOGIN;
                }
            }

            public global::System.Data.DataColumn SMTP_PASSColumn {
                get {
                    return this.columnSMTP_PASS;
                }
            }

            public global::System.Data.DataColumn SMTP_PORTColumn {
                get {
                    return this.columnSMTP_PORT;
                }
            }

            public global::System.Data.DataColumn SMTP_SERVERColumn {
                get {
                    return this.columnSMTP_SERVER;
                }
            }

            public global::System.Data.DataColumn SMTP_SSLColumn {
                get {
                    return this.columnSMTP_SSL;
                }
            }

            public global::System.Data.DataColumn TENANT_IDColumn {
                get {
                    return this.columnTENANT_ID;
                }
            }

            public global::System.Data.DataColumn USEFOLDERSColumn {
                get {
                    return this.columnUSEFOLDERS;
                }
            }

            public global::System.Data.DataColumn USEGATEColumn {
                get {
                    return this.columnUSEGATE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public MAILSERVERSRow this[int index] {
                get {
                    return ((MAILSERVERSRow)(this.Rows[index]));
                }
            }

            public event MAILSERVERSRowChangeEventHandler MAILSERVERSRowChanging;

            public event MAILSERVERSRowChangeEventHandler MAILSERVERSRowChanged;

            public event MAILSERVERSRowChangeEventHandler MAILSERVERSRowDeleting;

            public event MAILSERVERSRowChangeEventHandler MAILSERVERSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddMAILSERVERSRow(MAILSERVERSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MAILSERVERSRow AddMAILSERVERSRow(string APPLICATION_ID, short CLEARMBOX, string CLIENT_ID, string CLIENT_SECRET, int CODE, short CRYPTMAIL, string EMAIL, string GATEADDR, string GATENUM, long IDORG, int IS_ENCODE, short OAUTH, short OWN_APPLICATION, short OWN_GOOGLE_APPLICATION, short POP3_AUTH, string POP3_LOGIN, string POP3_PASS, int POP3_PORT, string POP3_SERVER, int POP3_SSL, int PROTO, short SMTP_AUTH, string SMTP_LOGIN, string SMTP_PASS, int SMTP_PORT, string SMTP_SERVER, int SMTP_SSL, string TENANT_ID, short USEFOLDERS, int USEGATE) {
                MAILSERVERSRow rowMAILSERVERSRow = ((MAILSERVERSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        APPLICATION_ID,
                        CLEARMBOX,
                        CLIENT_ID,
                        CLIENT_SECRET,
                        CODE,
                        CRYPTMAIL,
                        EMAIL,
                        GATEADDR,
                        GATENUM,
                        IDORG,
                        IS_ENCODE,
                        OAUTH,
                        OWN_APPLICATION,
                        OWN_GOOGLE_APPLICATION,
                        POP3_AUTH,
                        POP3_LOGIN,
                        POP3_PASS,
                        POP3_PORT,
                        POP3_SERVER,
                        POP3_SSL,
                        PROTO,
                        SMTP_AUTH,
                        SMTP_LOGIN,
                        SMTP_PASS,
                        SMTP_PORT,
                        SMTP_SERVER,
                        SMTP_SSL,
                        TENANT_ID,
                        USEFOLDERS,
                        USEGATE};
                rowMAILSERVERSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMAILSERVERSRow);
                return rowMAILSERVERSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                MAILSERVERSDataTable cln = ((MAILSERVERSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MAILSERVERSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnAPPLICATION_ID = base.Columns["APPLICATION_ID"];
                this.columnCLEARMBOX = base.Columns["CLEARMBOX"];
                this.columnCLIENT_ID = base.Columns["CLIENT_ID"];
                this.columnCLIENT_SECRET = base.Columns["CLIENT_SECRET"];
                this.columnCODE = base.Columns["CODE"];
                this.columnCRYPTMAIL = base.Columns["CRYPTMAIL"];
                this.columnEMAIL = base.Columns["EMAIL"];
                this.columnGATEADDR = base.Columns["GATEADDR"];
                this.columnGATENUM = base.Columns["GATENUM"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnIS_ENCODE = base.Columns["IS_ENCODE"];
                this.columnOAUTH = base.Columns["OAUTH"];
                this.columnOWN_APPLICATION = base.Columns["OWN_APPLICATION"];
                this.columnOWN_GOOGLE_APPLICATION = base.Columns["OWN_GOOGLE_APPLICATION"];
                this.columnPOP3_AUTH = base.Columns["POP3_AUTH"];
                this.columnPOP3_LOGIN = base.Columns["POP3_LOGIN"];
                this.columnPOP3_PASS = base.Columns["POP3_PASS"];
                this.columnPOP3_PORT = base.Columns["POP3_PORT"];
                this.columnPOP3_SERVER = base.Columns["POP3_SERVER"];
                this.columnPOP3_SSL = base.Columns["POP3_SSL"];
                this.columnPROTO = base.Columns["PROTO"];
                this.columnSMTP_AUTH = base.Columns["SMTP_AUTH"];
                this.columnSMTP_LOGIN = base.Columns["SMTP_LOGIN"];
                this.columnSMTP_PASS = base.Columns["SMTP_PASS"];
                this.columnSMTP_PORT = base.Columns["SMTP_PORT"];
                this.columnSMTP_SERVER = base.Columns["SMTP_SERVER"];
                this.columnSMTP_SSL = base.Columns["SMTP_SSL"];
                this.columnTENANT_ID = base.Columns["TENANT_ID"];
                this.columnUSEFOLDERS = base.Columns["USEFOLDERS"];
                this.columnUSEGATE = base.Columns["USEGATE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnAPPLICATION_ID = new global::System.Data.DataColumn("APPLICATION_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPPLICATION_ID);
                this.columnCLEARMBOX = new global::System.Data.DataColumn("CLEARMBOX", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCLEARMBOX);
                this.columnCLIENT_ID = new global::System.Data.DataColumn("CLIENT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCLIENT_ID);
                this.columnCLIENT_SECRET = new global::System.Data.DataColumn("CLIENT_SECRET", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCLIENT_SECRET);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCRYPTMAIL = new global::System.Data.DataColumn("CRYPTMAIL", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRYPTMAIL);
                this.columnEMAIL = new global::System.Data.DataColumn("EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL);
                this.columnGATEADDR = new global::System.Data.DataColumn("GATEADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGATEADDR);
                this.columnGATENUM = new global::System.Data.DataColumn("GATENUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGATENUM);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnIS_ENCODE = new global::System.Data.DataColumn("IS_ENCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIS_ENCODE);
                this.columnOAUTH = new global::System.Data.DataColumn("OAUTH", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOAUTH);
                this.columnOWN_APPLICATION = new global::System.Data.DataColumn("OWN_APPLICATION", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWN_APPLICATION);
                this.columnOWN_GOOGLE_APPLICATION = new global::System.Data.DataColumn("OWN_GOOGLE_APPLICATION", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWN_GOOGLE_APPLICATION);
                this.columnPOP3_AUTH = new global::System.Data.DataColumn("POP3_AUTH", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOP3_AUTH);
                this.columnPOP3_LOGIN = new global::System.Data.DataColumn("POP3_LOGIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOP3_LOGIN);
                this.columnPOP3_PASS = new global::System.Data.DataColumn("POP3_PASS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOP3_PASS);
                this.columnPOP3_PORT = new global::System.Data.DataColumn("POP3_PORT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOP3_PORT);
                this.columnPOP3_SERVER = new global::System.Data.DataColumn("POP3_SERVER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOP3_SERVER);
                this.columnPOP3_SSL = new global::System.Data.DataColumn("POP3_SSL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOP3_SSL);
                this.columnPROTO = new global::System.Data.DataColumn("PROTO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROTO);
                this.columnSMTP_AUTH = new global::System.Data.DataColumn("SMTP_AUTH", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMTP_AUTH);
                this.columnSMTP_LOGIN = new global::System.Data.DataColumn("SMTP_LOGIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMTP_LOGIN);
                this.columnSMTP_PASS = new global::System.Data.DataColumn("SMTP_PASS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMTP_PASS);
                this.columnSMTP_PORT = new global::System.Data.DataColumn("SMTP_PORT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMTP_PORT);
                this.columnSMTP_SERVER = new global::System.Data.DataColumn("SMTP_SERVER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMTP_SERVER);
                this.columnSMTP_SSL = new global::System.Data.DataColumn("SMTP_SSL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMTP_SSL);
                this.columnTENANT_ID = new global::System.Data.DataColumn("TENANT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTENANT_ID);
                this.columnUSEFOLDERS = new global::System.Data.DataColumn("USEFOLDERS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSEFOLDERS);
                this.columnUSEGATE = new global::System.Data.DataColumn("USEGATE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSEGATE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MAILSERVERSRow NewMAILSERVERSRow() {
                return ((MAILSERVERSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MAILSERVERSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(MAILSERVERSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MAILSERVERSRowChanged != null)) {
                    this.MAILSERVERSRowChanged(this, new MAILSERVERSRowChangeEvent(((MAILSERVERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MAILSERVERSRowChanging != null)) {
                    this.MAILSERVERSRowChanging(this, new MAILSERVERSRowChangeEvent(((MAILSERVERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MAILSERVERSRowDeleted != null)) {
                    this.MAILSERVERSRowDeleted(this, new MAILSERVERSRowChangeEvent(((MAILSERVERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MAILSERVERSRowDeleting != null)) {
                    this.MAILSERVERSRowDeleting(this, new MAILSERVERSRowChangeEvent(((MAILSERVERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveMAILSERVERSRow(MAILSERVERSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MailAddrBookDS ds = new MailAddrBookDS();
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
                attribute2.FixedValue = "MAILSERVERSDataTable";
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
        public partial class ADDRBOOKRow : global::System.Data.DataRow {

            private ADDRBOOKDataTable tableADDRBOOK;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ADDRBOOKRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableADDRBOOK = ((ADDRBOOKDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableADDRBOOK.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.CODEColumn] = value;
                }
            }

            public string CERTSERIAL {
                get {
                    try {
                        return ((string)(this[this.tableADDRBOOK.CERTSERIALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CERTSERIAL\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.CERTSERIALColumn] = value;
                }
            }

            public global::System.DateTime DTEND {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableADDRBOOK.DTENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DTEND\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.DTENDColumn] = value;
                }
            }

            public string RCVDEPT {
                get {
                    try {
                        return ((string)(this[this.tableADDRBOOK.RCVDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RCVDEPT\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.RCVDEPTColumn] = value;
                }
            }

            public string RCVEMAIL {
                get {
                    try {
                        return ((string)(this[this.tableADDRBOOK.RCVEMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RCVEMAIL\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.RCVEMAILColumn] = value;
                }
            }

            public string RCVNAME {
                get {
                    try {
                        return ((string)(this[this.tableADDRBOOK.RCVNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RCVNAME\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.RCVNAMEColumn] = value;
                }
            }

            public string RCVPARENT {
                get {
                    try {
                        return ((string)(this[this.tableADDRBOOK.RCVPARENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RCVPARENT\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.RCVPARENTColumn] = value;
                }
            }

            public int USECRYPT {
                get {
                    try {
                        return ((int)(this[this.tableADDRBOOK.USECRYPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USECRYPT\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.USECRYPTColumn] = value;
                }
            }

            public int USESPECOP {
                get {
                    try {
                        return ((int)(this[this.tableADDRBOOK.USESPECOPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USESPECOP\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.USESPECOPColumn] = value;
                }
            }

            public string WEBSERVICEADDR {
                get {
                    try {
                        return ((string)(this[this.tableADDRBOOK.WEBSERVICEADDRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WEBSERVICEADDR\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.WEBSERVICEADDRColumn] = value;
                }
            }

            public short WEBSERVICE {
                get {
                    try {
                        return ((short)(this[this.tableADDRBOOK.WEBSERVICEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WEBSERVICE\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.WEBSERVICEColumn] = value;
                }
            }

            public long RCVORG {
                get {
                    try {
                        return ((long)(this[this.tableADDRBOOK.RCVORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RCVORG\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.RCVORGColumn] = value;
                }
            }

            public int RCVTYPE {
                get {
                    try {
                        return ((int)(this[this.tableADDRBOOK.RCVTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RCVTYPE\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.RCVTYPEColumn] = value;
                }
            }

            public short TESTADDR {
                get {
                    try {
                        return ((short)(this[this.tableADDRBOOK.TESTADDRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TESTADDR\' в таблице \'ADDRBOOK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableADDRBOOK.TESTADDRColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableADDRBOOK.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableADDRBOOK.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCERTSERIALNull() {
                return this.IsNull(this.tableADDRBOOK.CERTSERIALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCERTSERIALNull() {
                this[this.tableADDRBOOK.CERTSERIALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDTENDNull() {
                return this.IsNull(this.tableADDRBOOK.DTENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDTENDNull() {
                this[this.tableADDRBOOK.DTENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRCVDEPTNull() {
                return this.IsNull(this.tableADDRBOOK.RCVDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRCVDEPTNull() {
                this[this.tableADDRBOOK.RCVDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRCVEMAILNull() {
                return this.IsNull(this.tableADDRBOOK.RCVEMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRCVEMAILNull() {
                this[this.tableADDRBOOK.RCVEMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRCVNAMENull() {
                return this.IsNull(this.tableADDRBOOK.RCVNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRCVNAMENull() {
                this[this.tableADDRBOOK.RCVNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRCVPARENTNull() {
                return this.IsNull(this.tableADDRBOOK.RCVPARENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRCVPARENTNull() {
                this[this.tableADDRBOOK.RCVPARENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSECRYPTNull() {
                return this.IsNull(this.tableADDRBOOK.USECRYPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSECRYPTNull() {
                this[this.tableADDRBOOK.USECRYPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSESPECOPNull() {
                return this.IsNull(this.tableADDRBOOK.USESPECOPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSESPECOPNull() {
                this[this.tableADDRBOOK.USESPECOPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWEBSERVICEADDRNull() {
                return this.IsNull(this.tableADDRBOOK.WEBSERVICEADDRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWEBSERVICEADDRNull() {
                this[this.tableADDRBOOK.WEBSERVICEADDRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWEBSERVICENull() {
                return this.IsNull(this.tableADDRBOOK.WEBSERVICEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWEBSERVICENull() {
                this[this.tableADDRBOOK.WEBSERVICEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRCVORGNull() {
                return this.IsNull(this.tableADDRBOOK.RCVORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRCVORGNull() {
                this[this.tableADDRBOOK.RCVORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRCVTYPENull() {
                return this.IsNull(this.tableADDRBOOK.RCVTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRCVTYPENull() {
                this[this.tableADDRBOOK.RCVTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTESTADDRNull() {
                return this.IsNull(this.tableADDRBOOK.TESTADDRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTESTADDRNull() {
                this[this.tableADDRBOOK.TESTADDRColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CHKADDRRow : global::System.Data.DataRow {

            private CHKADDRDataTable tableCHKADDR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CHKADDRRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCHKADDR = ((CHKADDRDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MAILSERVERSRow : global::System.Data.DataRow {

            private MAILSERVERSDataTable tableMAILSERVERS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal MAILSERVERSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableMAILSERVERS = ((MAILSERVERSDataTable)(this.Table));
            }

            public string APPLICATION_ID {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.APPLICATION_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APPLICATION_ID\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.APPLICATION_IDColumn] = value;
                }
            }

            public short CLEARMBOX {
                get {
                    try {
                        return ((short)(this[this.tableMAILSERVERS.CLEARMBOXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CLEARMBOX\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.CLEARMBOXColumn] = value;
                }
            }

            public string CLIENT_ID {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.CLIENT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CLIENT_ID\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.CLIENT_IDColumn] = value;
                }
            }

            public string CLIENT_SECRET {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.CLIENT_SECRETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CLIENT_SECRET\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.CLIENT_SECRETColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableMAILSERVERS.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.CODEColumn] = value;
                }
            }

            public short CRYPTMAIL {
                get {
                    try {
                        return ((short)(this[this.tableMAILSERVERS.CRYPTMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRYPTMAIL\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.CRYPTMAILColumn] = value;
                }
            }

            public string EMAIL {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.EMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EMAIL\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.EMAILColumn] = value;
                }
            }

            public string GATEADDR {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.GATEADDRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GATEADDR\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.GATEADDRColumn] = value;
                }
            }

            public string GATENUM {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.GATENUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GATENUM\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.GATENUMColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableMAILSERVERS.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.IDORGColumn] = value;
                }
            }

            public int IS_ENCODE {
                get {
                    try {
                        return ((int)(this[this.tableMAILSERVERS.IS_ENCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IS_ENCODE\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.IS_ENCODEColumn] = value;
                }
            }

            public short OAUTH {
                get {
                    try {
                        return ((short)(this[this.tableMAILSERVERS.OAUTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OAUTH\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.OAUTHColumn] = value;
                }
            }

            public short OWN_APPLICATION {
                get {
                    try {
                        return ((short)(this[this.tableMAILSERVERS.OWN_APPLICATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OWN_APPLICATION\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.OWN_APPLICATIONColumn] = value;
                }
            }

            public short OWN_GOOGLE_APPLICATION {
                get {
                    try {
                        return ((short)(this[this.tableMAILSERVERS.OWN_GOOGLE_APPLICATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OWN_GOOGLE_APPLICATION\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.OWN_GOOGLE_APPLICATIONColumn] = value;
                }
            }

            public short POP3_AUTH {
                get {
                    try {
                        return ((short)(this[this.tableMAILSERVERS.POP3_AUTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POP3_AUTH\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.POP3_AUTHColumn] = value;
                }
            }

            public string POP3_LOGIN {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.POP3_LOGINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POP3_LOGIN\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.POP3_LOGINColumn] = value;
                }
            }

            public string POP3_PASS {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.POP3_PASSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POP3_PASS\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.POP3_PASSColumn] = value;
                }
            }

            public int POP3_PORT {
                get {
                    try {
                        return ((int)(this[this.tableMAILSERVERS.POP3_PORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POP3_PORT\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.POP3_PORTColumn] = value;
                }
            }

            public string POP3_SERVER {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.POP3_SERVERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POP3_SERVER\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.POP3_SERVERColumn] = value;
                }
            }

            public int POP3_SSL {
                get {
                    try {
                        return ((int)(this[this.tableMAILSERVERS.POP3_SSLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'POP3_SSL\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.POP3_SSLColumn] = value;
                }
            }

            public int PROTO {
                get {
                    try {
                        return ((int)(this[this.tableMAILSERVERS.PROTOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROTO\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.PROTOColumn] = value;
                }
            }

            public short SMTP_AUTH {
                get {
                    try {
                        return ((short)(this[this.tableMAILSERVERS.SMTP_AUTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SMTP_AUTH\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.SMTP_AUTHColumn] = value;
                }
            }

            public string SMTP_LOGIN {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.SMTP_LOGINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SMTP_LOGIN\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.SMTP_LOGINColumn] = value;
                }
            }

            public string SMTP_PASS {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.SMTP_PASSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SMTP_PASS\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.SMTP_PASSColumn] = value;
                }
            }

            public int SMTP_PORT {
                get {
                    try {
                        return ((int)(this[this.tableMAILSERVERS.SMTP_PORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SMTP_PORT\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.SMTP_PORTColumn] = value;
                }
            }

            public string SMTP_SERVER {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.SMTP_SERVERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SMTP_SERVER\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.SMTP_SERVERColumn] = value;
                }
            }

            public int SMTP_SSL {
                get {
                    try {
                        return ((int)(this[this.tableMAILSERVERS.SMTP_SSLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SMTP_SSL\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.SMTP_SSLColumn] = value;
                }
            }

            public string TENANT_ID {
                get {
                    try {
                        return ((string)(this[this.tableMAILSERVERS.TENANT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TENANT_ID\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.TENANT_IDColumn] = value;
                }
            }

            public short USEFOLDERS {
                get {
                    try {
                        return ((short)(this[this.tableMAILSERVERS.USEFOLDERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USEFOLDERS\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.USEFOLDERSColumn] = value;
                }
            }

            public int USEGATE {
                get {
                    try {
                        return ((int)(this[this.tableMAILSERVERS.USEGATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USEGATE\' в таблице \'MAILSERVERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMAILSERVERS.USEGATEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPPLICATION_IDNull() {
                return this.IsNull(this.tableMAILSERVERS.APPLICATION_IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPPLICATION_IDNull() {
                this[this.tableMAILSERVERS.APPLICATION_IDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCLEARMBOXNull() {
                return this.IsNull(this.tableMAILSERVERS.CLEARMBOXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCLEARMBOXNull() {
                this[this.tableMAILSERVERS.CLEARMBOXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCLIENT_IDNull() {
                return this.IsNull(this.tableMAILSERVERS.CLIENT_IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCLIENT_IDNull() {
                this[this.tableMAILSERVERS.CLIENT_IDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCLIENT_SECRETNull() {
                return this.IsNull(this.tableMAILSERVERS.CLIENT_SECRETColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCLIENT_SECRETNull() {
                this[this.tableMAILSERVERS.CLIENT_SECRETColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableMAILSERVERS.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableMAILSERVERS.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCRYPTMAILNull() {
                return this.IsNull(this.tableMAILSERVERS.CRYPTMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCRYPTMAILNull() {
                this[this.tableMAILSERVERS.CRYPTMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEMAILNull() {
                return this.IsNull(this.tableMAILSERVERS.EMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEMAILNull() {
                this[this.tableMAILSERVERS.EMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGATEADDRNull() {
                return this.IsNull(this.tableMAILSERVERS.GATEADDRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGATEADDRNull() {
                this[this.tableMAILSERVERS.GATEADDRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGATENUMNull() {
                return this.IsNull(this.tableMAILSERVERS.GATENUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGATENUMNull() {
                this[this.tableMAILSERVERS.GATENUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableMAILSERVERS.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableMAILSERVERS.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIS_ENCODENull() {
                return this.IsNull(this.tableMAILSERVERS.IS_ENCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIS_ENCODENull() {
                this[this.tableMAILSERVERS.IS_ENCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOAUTHNull() {
                return this.IsNull(this.tableMAILSERVERS.OAUTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOAUTHNull() {
                this[this.tableMAILSERVERS.OAUTHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOWN_APPLICATIONNull() {
                return this.IsNull(this.tableMAILSERVERS.OWN_APPLICATIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOWN_APPLICATIONNull() {
                this[this.tableMAILSERVERS.OWN_APPLICATIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOWN_GOOGLE_APPLICATIONNull() {
                return this.IsNull(this.tableMAILSERVERS.OWN_GOOGLE_APPLICATIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOWN_GOOGLE_APPLICATIONNull() {
                this[this.tableMAILSERVERS.OWN_GOOGLE_APPLICATIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPOP3_AUTHNull() {
                return this.IsNull(this.tableMAILSERVERS.POP3_AUTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPOP3_AUTHNull() {
                this[this.tableMAILSERVERS.POP3_AUTHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPOP3_LOGINNull() {
                return this.IsNull(this.tableMAILSERVERS.POP3_LOGINColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPOP3_LOGINNull() {
                this[this.tableMAILSERVERS.POP3_LOGINColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPOP3_PASSNull() {
                return this.IsNull(this.tableMAILSERVERS.POP3_PASSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPOP3_PASSNull() {
                this[this.tableMAILSERVERS.POP3_PASSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPOP3_PORTNull() {
                return this.IsNull(this.tableMAILSERVERS.POP3_PORTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPOP3_PORTNull() {
                this[this.tableMAILSERVERS.POP3_PORTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPOP3_SERVERNull() {
                return this.IsNull(this.tableMAILSERVERS.POP3_SERVERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPOP3_SERVERNull() {
                this[this.tableMAILSERVERS.POP3_SERVERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPOP3_SSLNull() {
                return this.IsNull(this.tableMAILSERVERS.POP3_SSLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPOP3_SSLNull() {
                this[this.tableMAILSERVERS.POP3_SSLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROTONull() {
                return this.IsNull(this.tableMAILSERVERS.PROTOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROTONull() {
                this[this.tableMAILSERVERS.PROTOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSMTP_AUTHNull() {
                return this.IsNull(this.tableMAILSERVERS.SMTP_AUTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSMTP_AUTHNull() {
                this[this.tableMAILSERVERS.SMTP_AUTHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSMTP_LOGINNull() {
                return this.IsNull(this.tableMAILSERVERS.SMTP_LOGINColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSMTP_LOGINNull() {
                this[this.tableMAILSERVERS.SMTP_LOGINColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSMTP_PASSNull() {
                return this.IsNull(this.tableMAILSERVERS.SMTP_PASSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSMTP_PASSNull() {
                this[this.tableMAILSERVERS.SMTP_PASSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSMTP_PORTNull() {
                return this.IsNull(this.tableMAILSERVERS.SMTP_PORTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSMTP_PORTNull() {
                this[this.tableMAILSERVERS.SMTP_PORTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSMTP_SERVERNull() {
                return this.IsNull(this.tableMAILSERVERS.SMTP_SERVERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSMTP_SERVERNull() {
                this[this.tableMAILSERVERS.SMTP_SERVERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSMTP_SSLNull() {
                return this.IsNull(this.tableMAILSERVERS.SMTP_SSLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSMTP_SSLNull() {
                this[this.tableMAILSERVERS.SMTP_SSLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTENANT_IDNull() {
                return this.IsNull(this.tableMAILSERVERS.TENANT_IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTENANT_IDNull() {
                this[this.tableMAILSERVERS.TENANT_IDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSEFOLDERSNull() {
                return this.IsNull(this.tableMAILSERVERS.USEFOLDERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSEFOLDERSNull() {
                this[this.tableMAILSERVERS.USEFOLDERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSEGATENull() {
                return this.IsNull(this.tableMAILSERVERS.USEGATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSEGATENull() {
                this[this.tableMAILSERVERS.USEGATEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ADDRBOOKRowChangeEvent : global::System.EventArgs {

            private ADDRBOOKRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ADDRBOOKRowChangeEvent(ADDRBOOKRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ADDRBOOKRow Row {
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
        public class CHKADDRRowChangeEvent : global::System.EventArgs {

            private CHKADDRRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CHKADDRRowChangeEvent(CHKADDRRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CHKADDRRow Row {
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
        public class MAILSERVERSRowChangeEvent : global::System.EventArgs {

            private MAILSERVERSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MAILSERVERSRowChangeEvent(MAILSERVERSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public MAILSERVERSRow Row {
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
