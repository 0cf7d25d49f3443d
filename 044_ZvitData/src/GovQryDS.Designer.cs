namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("GovQryDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class GovQryDS : global::System.Data.DataSet {

        private GOVQRYDataTable tableGOVQRY;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public GovQryDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected GovQryDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public GOVQRYDataTable GOVQRY {
            get {
                return this.tableGOVQRY;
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
            GovQryDS cln = ((GovQryDS)(base.Clone()));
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
            if ((ds.Tables["GOVQRY"] != null)) {
                base.Tables.Add(new GOVQRYDataTable(ds.Tables["GOVQRY"]));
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
            this.tableGOVQRY = ((GOVQRYDataTable)(base.Tables["GOVQRY"]));
            if ((initTable == true)) {
                if ((this.tableGOVQRY != null)) {
                    this.tableGOVQRY.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "GovQryDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/GovQryDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableGOVQRY = new GOVQRYDataTable();
            base.Tables.Add(this.tableGOVQRY);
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
            GovQryDS ds = new GovQryDS();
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

        public delegate void GOVQRYRowChangeEventHandler(object sender, GOVQRYRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class GOVQRYDataTable : global::System.Data.TypedTableBase<GOVQRYRow> {

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnIDPART;

            private global::System.Data.DataColumn columnFILENAME;

            private global::System.Data.DataColumn columnTODATE;

            private global::System.Data.DataColumn columnFORDATE;

            private global::System.Data.DataColumn columnSNDDATE;

            private global::System.Data.DataColumn columnRCVDATE;

            private global::System.Data.DataColumn columnDATA;

            private global::System.Data.DataColumn columnDOCNUM;

            private global::System.Data.DataColumn columnIDPARENT;

            private global::System.Data.DataColumn columnDOCNAME;

            private global::System.Data.DataColumn columnSENDERNUM;

            private global::System.Data.DataColumn columnSENDERNAME;

            private global::System.Data.DataColumn columnCARDDOCNAME;

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnIDQRYPARENT;

            private global::System.Data.DataColumn columnFORMCODE;

            private global::System.Data.DataColumn columnQRYNUM;

            private global::System.Data.DataColumn columnNAKLACCDATE;

            private global::System.Data.DataColumn columnFTYPE;

            private global::System.Data.DataColumn columnGOVQRY_CHILD;

            private global::System.Data.DataColumn columnQRYNM;

            private global::System.Data.DataColumn columnQRYTYPE;

            private global::System.Data.DataColumn columnCRTUSER;

            private global::System.Data.DataColumn columnCRTUSERNAME;

            private global::System.Data.DataColumn columnFTYPENAME;

            private global::System.Data.DataColumn columnMODUSER;

            private global::System.Data.DataColumn columnMODUSERNAME;

            private global::System.Data.DataColumn columnNOTATION;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GOVQRYDataTable() {
                this.TableName = "GOVQRY";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal GOVQRYDataTable(global::System.Data.DataTable table) {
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
            protected GOVQRYDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn IDPARTColumn {
                get {
                    return this.columnIDPART;
                }
            }

            public global::System.Data.DataColumn FILENAMEColumn {
                get {
                    return this.columnFILENAME;
                }
            }

            public global::System.Data.DataColumn TODATEColumn {
                get {
                    return this.columnTODATE;
                }
            }

            public global::System.Data.DataColumn FORDATEColumn {
                get {
                    return this.columnFORDATE;
                }
            }

            public global::System.Data.DataColumn SNDDATEColumn {
                get {
                    return this.columnSNDDATE;
                }
            }

            public global::System.Data.DataColumn RCVDATEColumn {
                get {
                    return this.columnRCVDATE;
                }
            }

            public global::System.Data.DataColumn DATAColumn {
                get {
                    return this.columnDATA;
                }
            }

            public global::System.Data.DataColumn DOCNUMColumn {
                get {
                    return this.columnDOCNUM;
                }
            }

            public global::System.Data.DataColumn IDPARENTColumn {
                get {
                    return this.columnIDPARENT;
                }
            }

            public global::System.Data.DataColumn DOCNAMEColumn {
                get {
                    return this.columnDOCNAME;
                }
            }

            public global::System.Data.DataColumn SENDERNUMColumn {
                get {
                    return this.columnSENDERNUM;
                }
            }

            public global::System.Data.DataColumn SENDERNAMEColumn {
                get {
                    return this.columnSENDERNAME;
                }
            }

            public global::System.Data.DataColumn CARDDOCNAMEColumn {
                get {
                    return this.columnCARDDOCNAME;
                }
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn IDQRYPARENTColumn {
                get {
                    return this.columnIDQRYPARENT;
                }
            }

            public global::System.Data.DataColumn FORMCODEColumn {
                get {
                    return this.columnFORMCODE;
                }
            }

            public global::System.Data.DataColumn QRYNUMColumn {
                get {
                    return this.columnQRYNUM;
                }
            }

            public global::System.Data.DataColumn NAKLACCDATEColumn {
                get {
                    return this.columnNAKLACCDATE;
                }
            }

            public global::System.Data.DataColumn FTYPEColumn {
                get {
                    return this.columnFTYPE;
                }
            }

            public global::System.Data.DataColumn GOVQRY_CHILDColumn {
                get {
                    return this.columnGOVQRY_CHILD;
                }
            }

            public global::System.Data.DataColumn QRYNMColumn {
                get {
                    return this.columnQRYNM;
                }
            }

            public global::System.Data.DataColumn QRYTYPEColumn {
                get {
                    return this.columnQRYTYPE;
                }
            }

            public global::System.Data.DataColumn CRTUSERColumn {
                get {
                    return this.columnCRTUSER;
                }
            }

            public global::System.Data.DataColumn CRTUSERNAMEColumn {
                get {
                    return this.columnCRTUSERNAME;
                }
            }

            public global::System.Data.DataColumn FTYPENAMEColumn {
                get {
                    return this.columnFTYPENAME;
                }
            }

            public global::System.Data.DataColumn MODUSERColumn {
                get {
                    return this.columnMODUSER;
                }
            }

            public global::System.Data.DataColumn MODUSERNAMEColumn {
                get {
                    return this.columnMODUSERNAME;
                }
            }

            public global::System.Data.DataColumn NOTATIONColumn {
                get {
                    return this.columnNOTATION;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public GOVQRYRow this[int index] {
                get {
                    return ((GOVQRYRow)(this.Rows[index]));
                }
            }

            public event GOVQRYRowChangeEventHandler GOVQRYRowChanging;

            public event GOVQRYRowChangeEventHandler GOVQRYRowChanged;

            public event GOVQRYRowChangeEventHandler GOVQRYRowDeleting;

            public event GOVQRYRowChangeEventHandler GOVQRYRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddGOVQRYRow(GOVQRYRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GOVQRYRow AddGOVQRYRow(int CARDCODE, long CODE, long IDORG, long IDPART, string FILENAME, global::System.DateTime TODATE, global::System.DateTime FORDATE, global::System.DateTime SNDDATE, global::System.DateTime RCVDATE, string DATA, string DOCNUM, long IDPARENT, string DOCNAME, string SENDERNUM, string SENDERNAME, string CARDDOCNAME, string CHARCODE, long IDQRYPARENT, long FORMCODE, string QRYNUM, global::System.DateTime NAKLACCDATE, string FTYPE, string GOVQRY_CHILD, string QRYNM, string QRYTYPE, string CRTUSER, string CRTUSERNAME, string FTYPENAME, string MODUSER, string MODUSERNAME, string NOTATION) {
                GOVQRYRow rowGOVQRYRow = ((GOVQRYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CARDCODE,
                        CODE,
                        IDORG,
                        IDPART,
                        FILENAME,
                        TODATE,
                        FORDATE,
                        SNDDATE,
                        RCVDATE,
                        DATA,
                        DOCNUM,
                        IDPARENT,
                        DOCNAME,
                        SENDERNUM,
                        SENDERNAME,
                        CARDDOCNAME,
                        CHARCODE,
                        IDQRYPARENT,
                        FORMCODE,
                        QRYNUM,
                        NAKLACCDATE,
                        FTYPE,
                        GOVQRY_CHILD,
                        QRYNM,
                        QRYTYPE,
                        CRTUSER,
                        CRTUSERNAME,
                        FTYPENAME,
                        MODUSER,
                        MODUSERNAME,
                        NOTATION};
                rowGOVQRYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowGOVQRYRow);
                return rowGOVQRYRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                GOVQRYDataTable cln = ((GOVQRYDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GOVQRYDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnIDPART = base.Columns["IDPART"];
                this.columnFILENAME = base.Columns["FILENAME"];
                this.columnTODATE = base.Columns["TODATE"];
                this.columnFORDATE = base.Columns["FORDATE"];
                this.columnSNDDATE = base.Columns["SNDDATE"];
                this.columnRCVDATE = base.Columns["RCVDATE"];
                this.columnDATA = base.Columns["DATA"];
                this.columnDOCNUM = base.Columns["DOCNUM"];
                this.columnIDPARENT = base.Columns["IDPARENT"];
                this.columnDOCNAME = base.Columns["DOCNAME"];
                this.columnSENDERNUM = base.Columns["SENDERNUM"];
                this.columnSENDERNAME = base.Columns["SENDERNAME"];
                this.columnCARDDOCNAME = base.Columns["CARDDOCNAME"];
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnIDQRYPARENT = base.Columns["IDQRYPARENT"];
                this.columnFORMCODE = base.Columns["FORMCODE"];
                this.columnQRYNUM = base.Columns["QRYNUM"];
                this.columnNAKLACCDATE = base.Columns["NAKLACCDATE"];
                this.columnFTYPE = base.Columns["FTYPE"];
                this.columnGOVQRY_CHILD = base.Columns["GOVQRY_CHILD"];
                this.columnQRYNM = base.Columns["QRYNM"];
                this.columnQRYTYPE = base.Columns["QRYTYPE"];
                this.columnCRTUSER = base.Columns["CRTUSER"];
                this.columnCRTUSERNAME = base.Columns["CRTUSERNAME"];
                this.columnFTYPENAME = base.Columns["FTYPENAME"];
                this.columnMODUSER = base.Columns["MODUSER"];
                this.columnMODUSERNAME = base.Columns["MODUSERNAME"];
                this.columnNOTATION = base.Columns["NOTATION"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnIDPART = new global::System.Data.DataColumn("IDPART", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPART);
                this.columnFILENAME = new global::System.Data.DataColumn("FILENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFILENAME);
                this.columnTODATE = new global::System.Data.DataColumn("TODATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTODATE);
                this.columnFORDATE = new global::System.Data.DataColumn("FORDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORDATE);
                this.columnSNDDATE = new global::System.Data.DataColumn("SNDDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSNDDATE);
                this.columnRCVDATE = new global::System.Data.DataColumn("RCVDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRCVDATE);
                this.columnDATA = new global::System.Data.DataColumn("DATA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATA);
                this.columnDOCNUM = new global::System.Data.DataColumn("DOCNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNUM);
                this.columnIDPARENT = new global::System.Data.DataColumn("IDPARENT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARENT);
                this.columnDOCNAME = new global::System.Data.DataColumn("DOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNAME);
                this.columnSENDERNUM = new global::System.Data.DataColumn("SENDERNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDERNUM);
                this.columnSENDERNAME = new global::System.Data.DataColumn("SENDERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDERNAME);
                this.columnCARDDOCNAME = new global::System.Data.DataColumn("CARDDOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDDOCNAME);
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnIDQRYPARENT = new global::System.Data.DataColumn("IDQRYPARENT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDQRYPARENT);
                this.columnFORMCODE = new global::System.Data.DataColumn("FORMCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFORMCODE);
                this.columnQRYNUM = new global::System.Data.DataColumn("QRYNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQRYNUM);
                this.columnNAKLACCDATE = new global::System.Data.DataColumn("NAKLACCDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAKLACCDATE);
                this.columnFTYPE = new global::System.Data.DataColumn("FTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFTYPE);
                this.columnGOVQRY_CHILD = new global::System.Data.DataColumn("GOVQRY_CHILD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGOVQRY_CHILD);
                this.columnQRYNM = new global::System.Data.DataColumn("QRYNM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQRYNM);
                this.columnQRYTYPE = new global::System.Data.DataColumn("QRYTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQRYTYPE);
                this.columnCRTUSER = new global::System.Data.DataColumn("CRTUSER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTUSER);
                this.columnCRTUSERNAME = new global::System.Data.DataColumn("CRTUSERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTUSERNAME);
                this.columnFTYPENAME = new global::System.Data.DataColumn("FTYPENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFTYPENAME);
                this.columnMODUSER = new global::System.Data.DataColumn("MODUSER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODUSER);
                this.columnMODUSERNAME = new global::System.Data.DataColumn("MODUSERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMODUSERNAME);
                this.columnNOTATION = new global::System.Data.DataColumn("NOTATION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTATION);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GOVQRYRow NewGOVQRYRow() {
                return ((GOVQRYRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GOVQRYRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(GOVQRYRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.GOVQRYRowChanged != null)) {
                    this.GOVQRYRowChanged(this, new GOVQRYRowChangeEvent(((GOVQRYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.GOVQRYRowChanging != null)) {
                    this.GOVQRYRowChanging(this, new GOVQRYRowChangeEvent(((GOVQRYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.GOVQRYRowDeleted != null)) {
                    this.GOVQRYRowDeleted(this, new GOVQRYRowChangeEvent(((GOVQRYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.GOVQRYRowDeleting != null)) {
                    this.GOVQRYRowDeleting(this, new GOVQRYRowChangeEvent(((GOVQRYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveGOVQRYRow(GOVQRYRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                GovQryDS ds = new GovQryDS();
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
                attribute2.FixedValue = "GOVQRYDataTable";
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
        public partial class GOVQRYRow : global::System.Data.DataRow {

            private GOVQRYDataTable tableGOVQRY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal GOVQRYRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableGOVQRY = ((GOVQRYDataTable)(this.Table));
            }

            public int CARDCODE {
                get {
                    try {
                        return ((int)(this[this.tableGOVQRY.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.CARDCODEColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableGOVQRY.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.CODEColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableGOVQRY.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.IDORGColumn] = value;
                }
            }

            public long IDPART {
                get {
                    try {
                        return ((long)(this[this.tableGOVQRY.IDPARTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPART\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.IDPARTColumn] = value;
                }
            }

            public string FILENAME {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.FILENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FILENAME\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.FILENAMEColumn] = value;
                }
            }

            public global::System.DateTime TODATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGOVQRY.TODATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TODATE\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.TODATEColumn] = value;
                }
            }

            public global::System.DateTime FORDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGOVQRY.FORDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORDATE\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.FORDATEColumn] = value;
                }
            }

            public global::System.DateTime SNDDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGOVQRY.SNDDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SNDDATE\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.SNDDATEColumn] = value;
                }
            }

            public global::System.DateTime RCVDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGOVQRY.RCVDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RCVDATE\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.RCVDATEColumn] = value;
                }
            }

            public string DATA {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.DATAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATA\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.DATAColumn] = value;
                }
            }

            public string DOCNUM {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.DOCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNUM\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.DOCNUMColumn] = value;
                }
            }

            public long IDPARENT {
                get {
                    try {
                        return ((long)(this[this.tableGOVQRY.IDPARENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARENT\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.IDPARENTColumn] = value;
                }
            }

            public string DOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.DOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNAME\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.DOCNAMEColumn] = value;
                }
            }

            public string SENDERNUM {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.SENDERNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDERNUM\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.SENDERNUMColumn] = value;
                }
            }

            public string SENDERNAME {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.SENDERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDERNAME\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.SENDERNAMEColumn] = value;
                }
            }

            public string CARDDOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.CARDDOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDDOCNAME\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.CARDDOCNAMEColumn] = value;
                }
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.CHARCODEColumn] = value;
                }
            }

            public long IDQRYPARENT {
                get {
                    try {
                        return ((long)(this[this.tableGOVQRY.IDQRYPARENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDQRYPARENT\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.IDQRYPARENTColumn] = value;
                }
            }

            public long FORMCODE {
                get {
                    try {
                        return ((long)(this[this.tableGOVQRY.FORMCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMCODE\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.FORMCODEColumn] = value;
                }
            }

            public string QRYNUM {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.QRYNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'QRYNUM\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.QRYNUMColumn] = value;
                }
            }

            public global::System.DateTime NAKLACCDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGOVQRY.NAKLACCDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAKLACCDATE\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.NAKLACCDATEColumn] = value;
                }
            }

            public string FTYPE {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.FTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FTYPE\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.FTYPEColumn] = value;
                }
            }

            public string GOVQRY_CHILD {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.GOVQRY_CHILDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GOVQRY_CHILD\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.GOVQRY_CHILDColumn] = value;
                }
            }

            public string QRYNM {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.QRYNMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'QRYNM\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.QRYNMColumn] = value;
                }
            }

            public string QRYTYPE {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.QRYTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'QRYTYPE\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.QRYTYPEColumn] = value;
                }
            }

            public string CRTUSER {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.CRTUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRTUSER\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.CRTUSERColumn] = value;
                }
            }

            public string CRTUSERNAME {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.CRTUSERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRTUSERNAME\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.CRTUSERNAMEColumn] = value;
                }
            }

            public string FTYPENAME {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.FTYPENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FTYPENAME\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.FTYPENAMEColumn] = value;
                }
            }

            public string MODUSER {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.MODUSERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODUSER\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.MODUSERColumn] = value;
                }
            }

            public string MODUSERNAME {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.MODUSERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MODUSERNAME\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.MODUSERNAMEColumn] = value;
                }
            }

            public string NOTATION {
                get {
                    try {
                        return ((string)(this[this.tableGOVQRY.NOTATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTATION\' в таблице \'GOVQRY\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGOVQRY.NOTATIONColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableGOVQRY.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableGOVQRY.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableGOVQRY.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableGOVQRY.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableGOVQRY.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableGOVQRY.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARTNull() {
                return this.IsNull(this.tableGOVQRY.IDPARTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARTNull() {
                this[this.tableGOVQRY.IDPARTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFILENAMENull() {
                return this.IsNull(this.tableGOVQRY.FILENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFILENAMENull() {
                this[this.tableGOVQRY.FILENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTODATENull() {
                return this.IsNull(this.tableGOVQRY.TODATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTODATENull() {
                this[this.tableGOVQRY.TODATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORDATENull() {
                return this.IsNull(this.tableGOVQRY.FORDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORDATENull() {
                this[this.tableGOVQRY.FORDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSNDDATENull() {
                return this.IsNull(this.tableGOVQRY.SNDDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSNDDATENull() {
                this[this.tableGOVQRY.SNDDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRCVDATENull() {
                return this.IsNull(this.tableGOVQRY.RCVDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRCVDATENull() {
                this[this.tableGOVQRY.RCVDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATANull() {
                return this.IsNull(this.tableGOVQRY.DATAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATANull() {
                this[this.tableGOVQRY.DATAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNUMNull() {
                return this.IsNull(this.tableGOVQRY.DOCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNUMNull() {
                this[this.tableGOVQRY.DOCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARENTNull() {
                return this.IsNull(this.tableGOVQRY.IDPARENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARENTNull() {
                this[this.tableGOVQRY.IDPARENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNAMENull() {
                return this.IsNull(this.tableGOVQRY.DOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNAMENull() {
                this[this.tableGOVQRY.DOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDERNUMNull() {
                return this.IsNull(this.tableGOVQRY.SENDERNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDERNUMNull() {
                this[this.tableGOVQRY.SENDERNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDERNAMENull() {
                return this.IsNull(this.tableGOVQRY.SENDERNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDERNAMENull() {
                this[this.tableGOVQRY.SENDERNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDDOCNAMENull() {
                return this.IsNull(this.tableGOVQRY.CARDDOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDDOCNAMENull() {
                this[this.tableGOVQRY.CARDDOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableGOVQRY.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableGOVQRY.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDQRYPARENTNull() {
                return this.IsNull(this.tableGOVQRY.IDQRYPARENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDQRYPARENTNull() {
                this[this.tableGOVQRY.IDQRYPARENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMCODENull() {
                return this.IsNull(this.tableGOVQRY.FORMCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMCODENull() {
                this[this.tableGOVQRY.FORMCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsQRYNUMNull() {
                return this.IsNull(this.tableGOVQRY.QRYNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetQRYNUMNull() {
                this[this.tableGOVQRY.QRYNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAKLACCDATENull() {
                return this.IsNull(this.tableGOVQRY.NAKLACCDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAKLACCDATENull() {
                this[this.tableGOVQRY.NAKLACCDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFTYPENull() {
                return this.IsNull(this.tableGOVQRY.FTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFTYPENull() {
                this[this.tableGOVQRY.FTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGOVQRY_CHILDNull() {
                return this.IsNull(this.tableGOVQRY.GOVQRY_CHILDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGOVQRY_CHILDNull() {
                this[this.tableGOVQRY.GOVQRY_CHILDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsQRYNMNull() {
                return this.IsNull(this.tableGOVQRY.QRYNMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetQRYNMNull() {
                this[this.tableGOVQRY.QRYNMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsQRYTYPENull() {
                return this.IsNull(this.tableGOVQRY.QRYTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetQRYTYPENull() {
                this[this.tableGOVQRY.QRYTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCRTUSERNull() {
                return this.IsNull(this.tableGOVQRY.CRTUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCRTUSERNull() {
                this[this.tableGOVQRY.CRTUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCRTUSERNAMENull() {
                return this.IsNull(this.tableGOVQRY.CRTUSERNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCRTUSERNAMENull() {
                this[this.tableGOVQRY.CRTUSERNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFTYPENAMENull() {
                return this.IsNull(this.tableGOVQRY.FTYPENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFTYPENAMENull() {
                this[this.tableGOVQRY.FTYPENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODUSERNull() {
                return this.IsNull(this.tableGOVQRY.MODUSERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODUSERNull() {
                this[this.tableGOVQRY.MODUSERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMODUSERNAMENull() {
                return this.IsNull(this.tableGOVQRY.MODUSERNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMODUSERNAMENull() {
                this[this.tableGOVQRY.MODUSERNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNOTATIONNull() {
                return this.IsNull(this.tableGOVQRY.NOTATIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNOTATIONNull() {
                this[this.tableGOVQRY.NOTATIONColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class GOVQRYRowChangeEvent : global::System.EventArgs {

            private GOVQRYRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GOVQRYRowChangeEvent(GOVQRYRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public GOVQRYRow Row {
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
