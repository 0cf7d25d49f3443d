namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DFDocsPrmDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DFDocsPrmDS : global::System.Data.DataSet {

        private DOCPARAMSDataTable tableDOCPARAMS;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DFDocsPrmDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected DFDocsPrmDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public DOCPARAMSDataTable DOCPARAMS {
            get {
                return this.tableDOCPARAMS;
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
            DFDocsPrmDS cln = ((DFDocsPrmDS)(base.Clone()));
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
            if ((ds.Tables["DOCPARAMS"] != null)) {
                base.Tables.Add(new DOCPARAMSDataTable(ds.Tables["DOCPARAMS"]));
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
            this.tableDOCPARAMS = ((DOCPARAMSDataTable)(base.Tables["DOCPARAMS"]));
            if ((initTable == true)) {
                if ((this.tableDOCPARAMS != null)) {
                    this.tableDOCPARAMS.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DFDocsPrmDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DFDocsPrmDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableDOCPARAMS = new DOCPARAMSDataTable();
            base.Tables.Add(this.tableDOCPARAMS);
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
            DFDocsPrmDS ds = new DFDocsPrmDS();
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

        public delegate void DOCPARAMSRowChangeEventHandler(object sender, DOCPARAMSRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class DOCPARAMSDataTable : global::System.Data.TypedTableBase<DOCPARAMSRow> {

            private global::System.Data.DataColumn columnXCHGCODE;

            private global::System.Data.DataColumn columnXCHGNAME;

            private global::System.Data.DataColumn columnTIMELIMIT;

            private global::System.Data.DataColumn columnSENDEMAIL;

            private global::System.Data.DataColumn columnEMAILADDR;

            private global::System.Data.DataColumn columnSENDSMS;

            private global::System.Data.DataColumn columnSMSADDR;

            private global::System.Data.DataColumn columnHASLIMIT;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnROUTENAME;

            private global::System.Data.DataColumn columnSDOCTYPE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DOCPARAMSDataTable() {
                this.TableName = "DOCPARAMS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal DOCPARAMSDataTable(global::System.Data.DataTable table) {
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
            protected DOCPARAMSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn XCHGCODEColumn {
                get {
                    return this.columnXCHGCODE;
                }
            }

            public global::System.Data.DataColumn XCHGNAMEColumn {
                get {
                    return this.columnXCHGNAME;
                }
            }

            public global::System.Data.DataColumn TIMELIMITColumn {
                get {
                    return this.columnTIMELIMIT;
                }
            }

            public global::System.Data.DataColumn SENDEMAILColumn {
                get {
                    return this.columnSENDEMAIL;
                }
            }

            public global::System.Data.DataColumn EMAILADDRColumn {
                get {
                    return this.columnEMAILADDR;
                }
            }

            public global::System.Data.DataColumn SENDSMSColumn {
                get {
                    return this.columnSENDSMS;
                }
            }

            public global::System.Data.DataColumn SMSADDRColumn {
                get {
                    return this.columnSMSADDR;
                }
            }

            public global::System.Data.DataColumn HASLIMITColumn {
                get {
                    return this.columnHASLIMIT;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            public global::System.Data.DataColumn ROUTENAMEColumn {
                get {
                    return this.columnROUTENAME;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DOCPARAMSRow this[int index] {
                get {
                    return ((DOCPARAMSRow)(this.Rows[index]));
                }
            }

            public event DOCPARAMSRowChangeEventHandler DOCPARAMSRowChanging;

            public event DOCPARAMSRowChangeEventHandler DOCPARAMSRowChanged;

            public event DOCPARAMSRowChangeEventHandler DOCPARAMSRowDeleting;

            public event DOCPARAMSRowChangeEventHandler DOCPARAMSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddDOCPARAMSRow(DOCPARAMSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DOCPARAMSRow AddDOCPARAMSRow(long XCHGCODE, string XCHGNAME, string TIMELIMIT, string SENDEMAIL, string EMAILADDR, string SENDSMS, string SMSADDR, short HASLIMIT, string ROUTE, string ROUTENAME, string SDOCTYPE) {
                DOCPARAMSRow rowDOCPARAMSRow = ((DOCPARAMSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        XCHGCODE,
                        XCHGNAME,
                        TIMELIMIT,
                        SENDEMAIL,
                        EMAILADDR,
                        SENDSMS,
                        SMSADDR,
                        HASLIMIT,
                        ROUTE,
                        ROUTENAME,
                        SDOCTYPE};
                rowDOCPARAMSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDOCPARAMSRow);
                return rowDOCPARAMSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                DOCPARAMSDataTable cln = ((DOCPARAMSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DOCPARAMSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnXCHGCODE = base.Columns["XCHGCODE"];
                this.columnXCHGNAME = base.Columns["XCHGNAME"];
                this.columnTIMELIMIT = base.Columns["TIMELIMIT"];
                this.columnSENDEMAIL = base.Columns["SENDEMAIL"];
                this.columnEMAILADDR = base.Columns["EMAILADDR"];
                this.columnSENDSMS = base.Columns["SENDSMS"];
                this.columnSMSADDR = base.Columns["SMSADDR"];
                this.columnHASLIMIT = base.Columns["HASLIMIT"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnROUTENAME = base.Columns["ROUTENAME"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnXCHGCODE = new global::System.Data.DataColumn("XCHGCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXCHGCODE);
                this.columnXCHGNAME = new global::System.Data.DataColumn("XCHGNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXCHGNAME);
                this.columnTIMELIMIT = new global::System.Data.DataColumn("TIMELIMIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTIMELIMIT);
                this.columnSENDEMAIL = new global::System.Data.DataColumn("SENDEMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDEMAIL);
                this.columnEMAILADDR = new global::System.Data.DataColumn("EMAILADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAILADDR);
                this.columnSENDSMS = new global::System.Data.DataColumn("SENDSMS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSMS);
                this.columnSMSADDR = new global::System.Data.DataColumn("SMSADDR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMSADDR);
                this.columnHASLIMIT = new global::System.Data.DataColumn("HASLIMIT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHASLIMIT);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnROUTENAME = new global::System.Data.DataColumn("ROUTENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTENAME);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DOCPARAMSRow NewDOCPARAMSRow() {
                return ((DOCPARAMSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DOCPARAMSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(DOCPARAMSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DOCPARAMSRowChanged != null)) {
                    this.DOCPARAMSRowChanged(this, new DOCPARAMSRowChangeEvent(((DOCPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DOCPARAMSRowChanging != null)) {
                    this.DOCPARAMSRowChanging(this, new DOCPARAMSRowChangeEvent(((DOCPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DOCPARAMSRowDeleted != null)) {
                    this.DOCPARAMSRowDeleted(this, new DOCPARAMSRowChangeEvent(((DOCPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DOCPARAMSRowDeleting != null)) {
                    this.DOCPARAMSRowDeleting(this, new DOCPARAMSRowChangeEvent(((DOCPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveDOCPARAMSRow(DOCPARAMSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsPrmDS ds = new DFDocsPrmDS();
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
                attribute2.FixedValue = "DOCPARAMSDataTable";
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
        public partial class DOCPARAMSRow : global::System.Data.DataRow {

            private DOCPARAMSDataTable tableDOCPARAMS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal DOCPARAMSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableDOCPARAMS = ((DOCPARAMSDataTable)(this.Table));
            }

            public long XCHGCODE {
                get {
                    try {
                        return ((long)(this[this.tableDOCPARAMS.XCHGCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'XCHGCODE\' в таблице \'DOCPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCPARAMS.XCHGCODEColumn] = value;
                }
            }

            public string XCHGNAME {
                get {
                    try {
                        return ((string)(this[this.tableDOCPARAMS.XCHGNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'XCHGNAME\' в таблице \'DOCPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCPARAMS.XCHGNAMEColumn] = value;
                }
            }

            public string TIMELIMIT {
                get {
                    try {
                        return ((string)(this[this.tableDOCPARAMS.TIMELIMITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TIMELIMIT\' в таблице \'DOCPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCPARAMS.TIMELIMITColumn] = value;
                }
            }

            public string SENDEMAIL {
                get {
                    try {
                        return ((string)(this[this.tableDOCPARAMS.SENDEMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDEMAIL\' в таблице \'DOCPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCPARAMS.SENDEMAILColumn] = value;
                }
            }

            public string EMAILADDR {
                get {
                    try {
                        return ((string)(this[this.tableDOCPARAMS.EMAILADDRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EMAILADDR\' в таблице \'DOCPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCPARAMS.EMAILADDRColumn] = value;
                }
            }

            public string SENDSMS {
                get {
                    try {
                        return ((string)(this[this.tableDOCPARAMS.SENDSMSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSMS\' в таблице \'DOCPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCPARAMS.SENDSMSColumn] = value;
                }
            }

            public string SMSADDR {
                get {
                    try {
                        return ((string)(this[this.tableDOCPARAMS.SMSADDRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SMSADDR\' в таблице \'DOCPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCPARAMS.SMSADDRColumn] = value;
                }
            }

            public short HASLIMIT {
                get {
                    try {
                        return ((short)(this[this.tableDOCPARAMS.HASLIMITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HASLIMIT\' в таблице \'DOCPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCPARAMS.HASLIMITColumn] = value;
                }
            }

            public string ROUTE {
                get {
                    try {
                        return ((string)(this[this.tableDOCPARAMS.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'DOCPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCPARAMS.ROUTEColumn] = value;
                }
            }

            public string ROUTENAME {
                get {
                    try {
                        return ((string)(this[this.tableDOCPARAMS.ROUTENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTENAME\' в таблице \'DOCPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCPARAMS.ROUTENAMEColumn] = value;
                }
            }

            public string SDOCTYPE {
                get {
                    try {
                        return ((string)(this[this.tableDOCPARAMS.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'DOCPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableDOCPARAMS.SDOCTYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsXCHGCODENull() {
                return this.IsNull(this.tableDOCPARAMS.XCHGCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetXCHGCODENull() {
                this[this.tableDOCPARAMS.XCHGCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsXCHGNAMENull() {
                return this.IsNull(this.tableDOCPARAMS.XCHGNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetXCHGNAMENull() {
                this[this.tableDOCPARAMS.XCHGNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTIMELIMITNull() {
                return this.IsNull(this.tableDOCPARAMS.TIMELIMITColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTIMELIMITNull() {
                this[this.tableDOCPARAMS.TIMELIMITColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDEMAILNull() {
                return this.IsNull(this.tableDOCPARAMS.SENDEMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDEMAILNull() {
                this[this.tableDOCPARAMS.SENDEMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEMAILADDRNull() {
                return this.IsNull(this.tableDOCPARAMS.EMAILADDRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEMAILADDRNull() {
                this[this.tableDOCPARAMS.EMAILADDRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSMSNull() {
                return this.IsNull(this.tableDOCPARAMS.SENDSMSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSMSNull() {
                this[this.tableDOCPARAMS.SENDSMSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSMSADDRNull() {
                return this.IsNull(this.tableDOCPARAMS.SMSADDRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSMSADDRNull() {
                this[this.tableDOCPARAMS.SMSADDRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHASLIMITNull() {
                return this.IsNull(this.tableDOCPARAMS.HASLIMITColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHASLIMITNull() {
                this[this.tableDOCPARAMS.HASLIMITColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableDOCPARAMS.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableDOCPARAMS.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENAMENull() {
                return this.IsNull(this.tableDOCPARAMS.ROUTENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENAMENull() {
                this[this.tableDOCPARAMS.ROUTENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableDOCPARAMS.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableDOCPARAMS.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DOCPARAMSRowChangeEvent : global::System.EventArgs {

            private DOCPARAMSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public DOCPARAMSRowChangeEvent(DOCPARAMSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DOCPARAMSRow Row {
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
