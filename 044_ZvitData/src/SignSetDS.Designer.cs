namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("SignSetDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class SignSetDS : global::System.Data.DataSet {

        private AllSettingsDataTable tableAllSettings;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public SignSetDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected SignSetDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public AllSettingsDataTable AllSettings {
            get {
                return this.tableAllSettings;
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
            SignSetDS cln = ((SignSetDS)(base.Clone()));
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
            if ((ds.Tables["AllSettings"] != null)) {
                base.Tables.Add(new AllSettingsDataTable(ds.Tables["AllSettings"]));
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
            this.tableAllSettings = ((AllSettingsDataTable)(base.Tables["AllSettings"]));
            if ((initTable == true)) {
                if ((this.tableAllSettings != null)) {
                    this.tableAllSettings.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "SignSetDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/SignSetDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableAllSettings = new AllSettingsDataTable();
            base.Tables.Add(this.tableAllSettings);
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
            SignSetDS ds = new SignSetDS();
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

        public delegate void AllSettingsRowChangeEventHandler(object sender, AllSettingsRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class AllSettingsDataTable : global::System.Data.TypedTableBase<AllSettingsRow> {

            private global::System.Data.DataColumn columnCMPLCERTNAME;

            private global::System.Data.DataColumn columnCMPLSIGNERCODE;

            private global::System.Data.DataColumn columnCMPLSIGNERNAME;

            private global::System.Data.DataColumn columnENABLED;

            private global::System.Data.DataColumn columnHBSIGNSCODE;

            private global::System.Data.DataColumn columnHBSIGNSNAME;

            private global::System.Data.DataColumn columnSIGNERDEPT;

            private global::System.Data.DataColumn columnSIGNERDRFO;

            private global::System.Data.DataColumn columnSIGNERNAME;

            private global::System.Data.DataColumn columnSIGNLEVEL;

            private global::System.Data.DataColumn columnNUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public AllSettingsDataTable() {
                this.TableName = "AllSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal AllSettingsDataTable(global::System.Data.DataTable table) {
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
            protected AllSettingsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CMPLCERTNAMEColumn {
                get {
                    return this.columnCMPLCERTNAME;
                }
            }

            public global::System.Data.DataColumn CMPLSIGNERCODEColumn {
                get {
                    return this.columnCMPLSIGNERCODE;
                }
            }

            public global::System.Data.DataColumn CMPLSIGNERNAMEColumn {
                get {
                    return this.columnCMPLSIGNERNAME;
                }
            }

            public global::System.Data.DataColumn ENABLEDColumn {
                get {
                    return this.columnENABLED;
                }
            }

            public global::System.Data.DataColumn HBSIGNSCODEColumn {
                get {
                    return this.columnHBSIGNSCODE;
                }
            }

            public global::System.Data.DataColumn HBSIGNSNAMEColumn {
                get {
                    return this.columnHBSIGNSNAME;
                }
            }

            public global::System.Data.DataColumn SIGNERDEPTColumn {
                get {
                    return this.columnSIGNERDEPT;
                }
            }

            public global::System.Data.DataColumn SIGNERDRFOColumn {
                get {
                    return this.columnSIGNERDRFO;
                }
            }

            public global::System.Data.DataColumn SIGNERNAMEColumn {
                get {
                    return this.columnSIGNERNAME;
                }
            }

            public global::System.Data.DataColumn SIGNLEVELColumn {
                get {
                    return this.columnSIGNLEVEL;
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

            public AllSettingsRow this[int index] {
                get {
                    return ((AllSettingsRow)(this.Rows[index]));
                }
            }

            public event AllSettingsRowChangeEventHandler AllSettingsRowChanging;

            public event AllSettingsRowChangeEventHandler AllSettingsRowChanged;

            public event AllSettingsRowChangeEventHandler AllSettingsRowDeleting;

            public event AllSettingsRowChangeEventHandler AllSettingsRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddAllSettingsRow(AllSettingsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public AllSettingsRow AddAllSettingsRow(string CMPLCERTNAME, int CMPLSIGNERCODE, string CMPLSIGNERNAME, int ENABLED, int HBSIGNSCODE, string HBSIGNSNAME, string SIGNERDEPT, string SIGNERDRFO, string SIGNERNAME, string SIGNLEVEL, int NUM) {
                AllSettingsRow rowAllSettingsRow = ((AllSettingsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        HBSIGNSCODE,
                        HBSIGNSNAME,
                        NUM,
                        CMPLSIGNERCODE,
                        CMPLSIGNERNAME,
                        ENABLED,
                        SIGNERDRFO,
                        SIGNERNAME,
                        SIGNERDEPT,
                        CMPLCERTNAME,
                        SIGNLEVEL};
                rowAllSettingsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAllSettingsRow);
                return rowAllSettingsRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                AllSettingsDataTable cln = ((AllSettingsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AllSettingsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCMPLCERTNAME = base.Columns["CMPLCERTNAME"];
                this.columnCMPLSIGNERCODE = base.Columns["CMPLSIGNERCODE"];
                this.columnCMPLSIGNERNAME = base.Columns["CMPLSIGNERNAME"];
                this.columnENABLED = base.Columns["ENABLED"];
                this.columnHBSIGNSCODE = base.Columns["HBSIGNSCODE"];
                this.columnHBSIGNSNAME = base.Columns["HBSIGNSNAME"];
                this.columnSIGNERDEPT = base.Columns["SIGNERDEPT"];
                this.columnSIGNERDRFO = base.Columns["SIGNERDRFO"];
                this.columnSIGNERNAME = base.Columns["SIGNERNAME"];
                this.columnSIGNLEVEL = base.Columns["SIGNLEVEL"];
                this.columnNUM = base.Columns["NUM"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnHBSIGNSCODE = new global::System.Data.DataColumn("HBSIGNSCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHBSIGNSCODE);
                this.columnHBSIGNSNAME = new global::System.Data.DataColumn("HBSIGNSNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHBSIGNSNAME);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnCMPLSIGNERCODE = new global::System.Data.DataColumn("CMPLSIGNERCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCMPLSIGNERCODE);
                this.columnCMPLSIGNERNAME = new global::System.Data.DataColumn("CMPLSIGNERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCMPLSIGNERNAME);
                this.columnENABLED = new global::System.Data.DataColumn("ENABLED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENABLED);
                this.columnSIGNERDRFO = new global::System.Data.DataColumn("SIGNERDRFO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNERDRFO);
                this.columnSIGNERNAME = new global::System.Data.DataColumn("SIGNERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNERNAME);
                this.columnSIGNERDEPT = new global::System.Data.DataColumn("SIGNERDEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNERDEPT);
                this.columnCMPLCERTNAME = new global::System.Data.DataColumn("CMPLCERTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCMPLCERTNAME);
                this.columnSIGNLEVEL = new global::System.Data.DataColumn("SIGNLEVEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNLEVEL);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public AllSettingsRow NewAllSettingsRow() {
                return ((AllSettingsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AllSettingsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(AllSettingsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.AllSettingsRowChanged != null)) {
                    this.AllSettingsRowChanged(this, new AllSettingsRowChangeEvent(((AllSettingsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.AllSettingsRowChanging != null)) {
                    this.AllSettingsRowChanging(this, new AllSettingsRowChangeEvent(((AllSettingsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.AllSettingsRowDeleted != null)) {
                    this.AllSettingsRowDeleted(this, new AllSettingsRowChangeEvent(((AllSettingsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.AllSettingsRowDeleting != null)) {
                    this.AllSettingsRowDeleting(this, new AllSettingsRowChangeEvent(((AllSettingsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveAllSettingsRow(AllSettingsRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                SignSetDS ds = new SignSetDS();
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
                attribute2.FixedValue = "AllSettingsDataTable";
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
        public partial class AllSettingsRow : global::System.Data.DataRow {

            private AllSettingsDataTable tableAllSettings;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal AllSettingsRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableAllSettings = ((AllSettingsDataTable)(this.Table));
            }

            public string CMPLCERTNAME {
                get {
                    try {
                        return ((string)(this[this.tableAllSettings.CMPLCERTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CMPLCERTNAME\' в таблице \'AllSettings\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAllSettings.CMPLCERTNAMEColumn] = value;
                }
            }

            public int CMPLSIGNERCODE {
                get {
                    try {
                        return ((int)(this[this.tableAllSettings.CMPLSIGNERCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CMPLSIGNERCODE\' в таблице \'AllSettings\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAllSettings.CMPLSIGNERCODEColumn] = value;
                }
            }

            public string CMPLSIGNERNAME {
                get {
                    try {
                        return ((string)(this[this.tableAllSettings.CMPLSIGNERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CMPLSIGNERNAME\' в таблице \'AllSettings\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAllSettings.CMPLSIGNERNAMEColumn] = value;
                }
            }

            public int ENABLED {
                get {
                    try {
                        return ((int)(this[this.tableAllSettings.ENABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ENABLED\' в таблице \'AllSettings\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAllSettings.ENABLEDColumn] = value;
                }
            }

            public int HBSIGNSCODE {
                get {
                    try {
                        return ((int)(this[this.tableAllSettings.HBSIGNSCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HBSIGNSCODE\' в таблице \'AllSettings\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAllSettings.HBSIGNSCODEColumn] = value;
                }
            }

            public string HBSIGNSNAME {
                get {
                    try {
                        return ((string)(this[this.tableAllSettings.HBSIGNSNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HBSIGNSNAME\' в таблице \'AllSettings\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAllSettings.HBSIGNSNAMEColumn] = value;
                }
            }

            public string SIGNERDEPT {
                get {
                    try {
                        return ((string)(this[this.tableAllSettings.SIGNERDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNERDEPT\' в таблице \'AllSettings\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAllSettings.SIGNERDEPTColumn] = value;
                }
            }

            public string SIGNERDRFO {
                get {
                    try {
                        return ((string)(this[this.tableAllSettings.SIGNERDRFOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNERDRFO\' в таблице \'AllSettings\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAllSettings.SIGNERDRFOColumn] = value;
                }
            }

            public string SIGNERNAME {
                get {
                    try {
                        return ((string)(this[this.tableAllSettings.SIGNERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNERNAME\' в таблице \'AllSettings\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAllSettings.SIGNERNAMEColumn] = value;
                }
            }

            public string SIGNLEVEL {
                get {
                    try {
                        return ((string)(this[this.tableAllSettings.SIGNLEVELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNLEVEL\' в таблице \'AllSettings\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAllSettings.SIGNLEVELColumn] = value;
                }
            }

            public int NUM {
                get {
                    try {
                        return ((int)(this[this.tableAllSettings.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'AllSettings\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableAllSettings.NUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCMPLCERTNAMENull() {
                return this.IsNull(this.tableAllSettings.CMPLCERTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCMPLCERTNAMENull() {
                this[this.tableAllSettings.CMPLCERTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCMPLSIGNERCODENull() {
                return this.IsNull(this.tableAllSettings.CMPLSIGNERCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCMPLSIGNERCODENull() {
                this[this.tableAllSettings.CMPLSIGNERCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCMPLSIGNERNAMENull() {
                return this.IsNull(this.tableAllSettings.CMPLSIGNERNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCMPLSIGNERNAMENull() {
                this[this.tableAllSettings.CMPLSIGNERNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsENABLEDNull() {
                return this.IsNull(this.tableAllSettings.ENABLEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetENABLEDNull() {
                this[this.tableAllSettings.ENABLEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHBSIGNSCODENull() {
                return this.IsNull(this.tableAllSettings.HBSIGNSCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHBSIGNSCODENull() {
                this[this.tableAllSettings.HBSIGNSCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHBSIGNSNAMENull() {
                return this.IsNull(this.tableAllSettings.HBSIGNSNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHBSIGNSNAMENull() {
                this[this.tableAllSettings.HBSIGNSNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNERDEPTNull() {
                return this.IsNull(this.tableAllSettings.SIGNERDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNERDEPTNull() {
                this[this.tableAllSettings.SIGNERDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNERDRFONull() {
                return this.IsNull(this.tableAllSettings.SIGNERDRFOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNERDRFONull() {
                this[this.tableAllSettings.SIGNERDRFOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNERNAMENull() {
                return this.IsNull(this.tableAllSettings.SIGNERNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNERNAMENull() {
                this[this.tableAllSettings.SIGNERNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNLEVELNull() {
                return this.IsNull(this.tableAllSettings.SIGNLEVELColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNLEVELNull() {
                this[this.tableAllSettings.SIGNLEVELColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableAllSettings.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableAllSettings.NUMColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class AllSettingsRowChangeEvent : global::System.EventArgs {

            private AllSettingsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public AllSettingsRowChangeEvent(AllSettingsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public AllSettingsRow Row {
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
