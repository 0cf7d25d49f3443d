namespace PayData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("View")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class View : global::System.Data.DataSet {

        private FILTERFLDDataTable tableFILTERFLD;

        private SCHEMEDataTable tableSCHEME;

        private SCHEMEFLDDataTable tableSCHEMEFLD;

        private FILTERDataTable tableFILTER;

        private SCHEMEEXPDataTable tableSCHEMEEXP;

        private SCHEMEEXPFLDDataTable tableSCHEMEEXPFLD;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public View() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected View(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public FILTERFLDDataTable FILTERFLD {
            get {
                return this.tableFILTERFLD;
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
            View cln = ((View)(base.Clone()));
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
            if ((ds.Tables["SCHEMEEXPFLD"] != null)) {
                base.Tables.Add(new SCHEMEEXPFLDDataTable(ds.Tables["SCHEMEEXPFLD"]));
            }
            if ((ds.Tables["SCHEMEEXP"] != null)) {
                base.Tables.Add(new SCHEMEEXPDataTable(ds.Tables["SCHEMEEXP"]));
            }
            if ((ds.Tables["FILTER"] != null)) {
                base.Tables.Add(new FILTERDataTable(ds.Tables["FILTER"]));
            }
            if ((ds.Tables["SCHEMEFLD"] != null)) {
                base.Tables.Add(new SCHEMEFLDDataTable(ds.Tables["SCHEMEFLD"]));
            }
            if ((ds.Tables["SCHEME"] != null)) {
                base.Tables.Add(new SCHEMEDataTable(ds.Tables["SCHEME"]));
            }
            if ((ds.Tables["FILTERFLD"] != null)) {
                base.Tables.Add(new FILTERFLDDataTable(ds.Tables["FILTERFLD"]));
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
            this.tableSCHEMEEXPFLD = ((SCHEMEEXPFLDDataTable)(base.Tables["SCHEMEEXPFLD"]));
            if ((initTable == true)) {
                if ((this.tableSCHEMEEXPFLD != null)) {
                    this.tableSCHEMEEXPFLD.InitVars();
                }
            }
            this.tableSCHEMEEXP = ((SCHEMEEXPDataTable)(base.Tables["SCHEMEEXP"]));
            if ((initTable == true)) {
                if ((this.tableSCHEMEEXP != null)) {
                    this.tableSCHEMEEXP.InitVars();
                }
            }
            this.tableFILTER = ((FILTERDataTable)(base.Tables["FILTER"]));
            if ((initTable == true)) {
                if ((this.tableFILTER != null)) {
                    this.tableFILTER.InitVars();
                }
            }
            this.tableSCHEMEFLD = ((SCHEMEFLDDataTable)(base.Tables["SCHEMEFLD"]));
            if ((initTable == true)) {
                if ((this.tableSCHEMEFLD != null)) {
                    this.tableSCHEMEFLD.InitVars();
                }
            }
            this.tableSCHEME = ((SCHEMEDataTable)(base.Tables["SCHEME"]));
            if ((initTable == true)) {
                if ((this.tableSCHEME != null)) {
                    this.tableSCHEME.InitVars();
                }
            }
            this.tableFILTERFLD = ((FILTERFLDDataTable)(base.Tables["FILTERFLD"]));
            if ((initTable == true)) {
                if ((this.tableFILTERFLD != null)) {
                    this.tableFILTERFLD.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "View";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/View.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableSCHEMEEXPFLD = new SCHEMEEXPFLDDataTable();
            base.Tables.Add(this.tableSCHEMEEXPFLD);
            this.tableSCHEMEEXP = new SCHEMEEXPDataTable();
            base.Tables.Add(this.tableSCHEMEEXP);
            this.tableFILTER = new FILTERDataTable();
            base.Tables.Add(this.tableFILTER);
            this.tableSCHEMEFLD = new SCHEMEFLDDataTable();
            base.Tables.Add(this.tableSCHEMEFLD);
            this.tableSCHEME = new SCHEMEDataTable();
            base.Tables.Add(this.tableSCHEME);
            this.tableFILTERFLD = new FILTERFLDDataTable();
            base.Tables.Add(this.tableFILTERFLD);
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
            View ds = new View();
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

        public delegate void FILTERFLDRowChangeEventHandler(object sender, FILTERFLDRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class FILTERFLDDataTable : global::System.Data.TypedTableBase<FILTERFLDRow> {
            private global::System.Data.DataColumn columnFILTER_ID;

            private global::System.Data.DataColumn columnISCHANGE;


            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCOL_GROUP;

            private global::System.Data.DataColumn columnCOL_SRC;

            private global::System.Data.DataColumn columnCOL_TYPE;

            private global::System.Data.DataColumn columnCOND_NAME;

            private global::System.Data.DataColumn columnCOND;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnOPERATION_NAME;

            private global::System.Data.DataColumn columnOPERATION;

            private global::System.Data.DataColumn columnVAL;

            private global::System.Data.DataColumn columnCDVO;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FILTERFLDDataTable() {
                this.TableName = "FILTERFLD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FILTERFLDDataTable(global::System.Data.DataTable table) {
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
            protected FILTERFLDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn COL_GROUPColumn {
                get {
                    return this.columnCOL_GROUP;
                }
            }

            public global::System.Data.DataColumn COL_SRCColumn {
                get {
                    return this.columnCOL_SRC;
                }
            }

            public global::System.Data.DataColumn COL_TYPEColumn {
                get {
                    return this.columnCOL_TYPE;
                }
            }

            public global::System.Data.DataColumn COND_NAMEColumn {
                get {
                    return this.columnCOND_NAME;
                }
            }

            public global::System.Data.DataColumn CONDColumn {
                get {
                    return this.columnCOND;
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

            public global::System.Data.DataColumn OPERATION_NAMEColumn {
                get {
                    return this.columnOPERATION_NAME;
                }
            }

            public global::System.Data.DataColumn OPERATIONColumn {
                get {
                    return this.columnOPERATION;
                }
            }

            public global::System.Data.DataColumn VALColumn {
                get {
                    return this.columnVAL;
                }
            }

            public global::System.Data.DataColumn CDVOColumn {
                get {
                    return this.columnCDVO;
                }
            }

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
                }
            }

            public global::System.Data.DataColumn FILTER_IDColumn {
                get {
                    return this.columnFILTER_ID;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FILTERFLDRow this[int index] {
                get {
                    return ((FILTERFLDRow)(this.Rows[index]));
                }
            }

            public event FILTERFLDRowChangeEventHandler FILTERFLDRowChanging;

            public event FILTERFLDRowChangeEventHandler FILTERFLDRowChanged;

            public event FILTERFLDRowChangeEventHandler FILTERFLDRowDeleting;

            public event FILTERFLDRowChangeEventHandler FILTERFLDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFILTERFLDRow(FILTERFLDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FILTERFLDRow AddFILTERFLDRow(long CODE, int COL_GROUP, string COL_SRC, short COL_TYPE, string COND_NAME, short COND, string NAME, int NUM, string OPERATION_NAME, short OPERATION, string VAL, string CDVO) {
                FILTERFLDRow rowFILTERFLDRow = ((FILTERFLDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        COL_GROUP,
                        COL_SRC,
                        COL_TYPE,
                        COND_NAME,
                        COND,
                        NAME,
                        NUM,
                        OPERATION_NAME,
                        OPERATION,
                        VAL,
                        CDVO};
                rowFILTERFLDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFILTERFLDRow);
                return rowFILTERFLDRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FILTERFLDDataTable cln = ((FILTERFLDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FILTERFLDDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnFILTER_ID = base.Columns["FILTER_ID"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnCOL_GROUP = base.Columns["COL_GROUP"];
                this.columnCOL_SRC = base.Columns["COL_SRC"];
                this.columnCOL_TYPE = base.Columns["COL_TYPE"];
                this.columnCOND_NAME = base.Columns["COND_NAME"];
                this.columnCOND = base.Columns["COND"];
                this.columnNAME = base.Columns["NAME"];
                this.columnNUM = base.Columns["NUM"];
                this.columnOPERATION_NAME = base.Columns["OPERATION_NAME"];
                this.columnOPERATION = base.Columns["OPERATION"];
                this.columnVAL = base.Columns["VAL"];
                this.columnCDVO = base.Columns["CDVO"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnFILTER_ID = new global::System.Data.DataColumn("FILTER_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFILTER_ID);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCOL_GROUP = new global::System.Data.DataColumn("COL_GROUP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_GROUP);
                this.columnCOL_SRC = new global::System.Data.DataColumn("COL_SRC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_SRC);
                this.columnCOL_TYPE = new global::System.Data.DataColumn("COL_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_TYPE);
                this.columnCOND_NAME = new global::System.Data.DataColumn("COND_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOND_NAME);
                this.columnCOND = new global::System.Data.DataColumn("COND", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOND);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnOPERATION_NAME = new global::System.Data.DataColumn("OPERATION_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPERATION_NAME);
                this.columnOPERATION = new global::System.Data.DataColumn("OPERATION", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOPERATION);
                this.columnVAL = new global::System.Data.DataColumn("VAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAL);
                this.columnCDVO = new global::System.Data.DataColumn("CDVO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDVO);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FILTERFLDRow NewFILTERFLDRow() {
                return ((FILTERFLDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FILTERFLDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FILTERFLDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FILTERFLDRowChanged != null)) {
                    this.FILTERFLDRowChanged(this, new FILTERFLDRowChangeEvent(((FILTERFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FILTERFLDRowChanging != null)) {
                    this.FILTERFLDRowChanging(this, new FILTERFLDRowChangeEvent(((FILTERFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FILTERFLDRowDeleted != null)) {
                    this.FILTERFLDRowDeleted(this, new FILTERFLDRowChangeEvent(((FILTERFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FILTERFLDRowDeleting != null)) {
                    this.FILTERFLDRowDeleting(this, new FILTERFLDRowChangeEvent(((FILTERFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFILTERFLDRow(FILTERFLDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                View ds = new View();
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
                attribute2.FixedValue = "FILTERFLDDataTable";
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
        public partial class FILTERFLDRow : global::System.Data.DataRow {

            private FILTERFLDDataTable tableFILTERFLD;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FILTERFLDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFILTERFLD = ((FILTERFLDDataTable)(this.Table));
            }

            public long FILTER_ID {
                get {
                    try {
                        return ((long)(this[this.tableFILTERFLD.FILTER_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FILTER_ID\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.FILTER_IDColumn] = value;
                }
            }

            public bool IsFILTER_IDNull() {
                return this.IsNull(this.tableFILTERFLD.FILTER_IDColumn);
            }

            public void SetFILTER_IDNull() {
                this[this.tableFILTERFLD.FILTER_IDColumn] = global::System.Convert.DBNull;
            }

            public int ISCHANGE {
                get {
                    try {
                        return ((int)(this[this.tableFILTERFLD.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.ISCHANGEColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableFILTERFLD.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.CODEColumn] = value;
                }
            }

            public int COL_GROUP {
                get {
                    try {
                        return ((int)(this[this.tableFILTERFLD.COL_GROUPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_GROUP\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.COL_GROUPColumn] = value;
                }
            }

            public string COL_SRC {
                get {
                    try {
                        return ((string)(this[this.tableFILTERFLD.COL_SRCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_SRC\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.COL_SRCColumn] = value;
                }
            }

            public short COL_TYPE {
                get {
                    try {
                        return ((short)(this[this.tableFILTERFLD.COL_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_TYPE\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.COL_TYPEColumn] = value;
                }
            }

            public string COND_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFILTERFLD.COND_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COND_NAME\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.COND_NAMEColumn] = value;
                }
            }

            public short COND {
                get {
                    try {
                        return ((short)(this[this.tableFILTERFLD.CONDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COND\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.CONDColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableFILTERFLD.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.NAMEColumn] = value;
                }
            }

            public int NUM {
                get {
                    try {
                        return ((int)(this[this.tableFILTERFLD.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.NUMColumn] = value;
                }
            }

            public string OPERATION_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFILTERFLD.OPERATION_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OPERATION_NAME\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.OPERATION_NAMEColumn] = value;
                }
            }

            public short OPERATION {
                get {
                    try {
                        return ((short)(this[this.tableFILTERFLD.OPERATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OPERATION\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.OPERATIONColumn] = value;
                }
            }

            public string VAL {
                get {
                    try {
                        return ((string)(this[this.tableFILTERFLD.VALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VAL\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.VALColumn] = value;
                }
            }

            public string CDVO {
                get {
                    try {
                        return ((string)(this[this.tableFILTERFLD.CDVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDVO\' в таблице \'FILTERFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTERFLD.CDVOColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFILTERFLD.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFILTERFLD.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_GROUPNull() {
                return this.IsNull(this.tableFILTERFLD.COL_GROUPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_GROUPNull() {
                this[this.tableFILTERFLD.COL_GROUPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_SRCNull() {
                return this.IsNull(this.tableFILTERFLD.COL_SRCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_SRCNull() {
                this[this.tableFILTERFLD.COL_SRCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_TYPENull() {
                return this.IsNull(this.tableFILTERFLD.COL_TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_TYPENull() {
                this[this.tableFILTERFLD.COL_TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOND_NAMENull() {
                return this.IsNull(this.tableFILTERFLD.COND_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOND_NAMENull() {
                this[this.tableFILTERFLD.COND_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCONDNull() {
                return this.IsNull(this.tableFILTERFLD.CONDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCONDNull() {
                this[this.tableFILTERFLD.CONDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableFILTERFLD.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableFILTERFLD.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableFILTERFLD.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableFILTERFLD.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOPERATION_NAMENull() {
                return this.IsNull(this.tableFILTERFLD.OPERATION_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOPERATION_NAMENull() {
                this[this.tableFILTERFLD.OPERATION_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOPERATIONNull() {
                return this.IsNull(this.tableFILTERFLD.OPERATIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOPERATIONNull() {
                this[this.tableFILTERFLD.OPERATIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVALNull() {
                return this.IsNull(this.tableFILTERFLD.VALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVALNull() {
                this[this.tableFILTERFLD.VALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDVONull() {
                return this.IsNull(this.tableFILTERFLD.CDVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDVONull() {
                this[this.tableFILTERFLD.CDVOColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class FILTERFLDRowChangeEvent : global::System.EventArgs {

            private FILTERFLDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FILTERFLDRowChangeEvent(FILTERFLDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FILTERFLDRow Row {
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
        public SCHEMEDataTable SCHEME {
            get {
                return this.tableSCHEME;
            }
        }

        public delegate void SCHEMERowChangeEventHandler(object sender, SCHEMERowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SCHEMEDataTable : global::System.Data.TypedTableBase<SCHEMERow> {
            private global::System.Data.DataColumn columnISCHANGE;


            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnSC_TYPE;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnCOL_DELETE;

            private global::System.Data.DataColumn columnCOL_FROZEN;

            private global::System.Data.DataColumn columnAUTOVO;

            private global::System.Data.DataColumn columnVO_NUM;

            private global::System.Data.DataColumn columnDT_BEG;

            private global::System.Data.DataColumn columnDT_END;

            private global::System.Data.DataColumn columnDT_RP;

            private global::System.Data.DataColumn columnRPERCENT;

            private global::System.Data.DataColumn columnRSUM;

            private global::System.Data.DataColumn columnFIXED;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEDataTable() {
                this.TableName = "SCHEME";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal SCHEMEDataTable(global::System.Data.DataTable table) {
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
            protected SCHEMEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn SC_TYPEColumn {
                get {
                    return this.columnSC_TYPE;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn COL_DELETEColumn {
                get {
                    return this.columnCOL_DELETE;
                }
            }

            public global::System.Data.DataColumn COL_FROZENColumn {
                get {
                    return this.columnCOL_FROZEN;
                }
            }

            public global::System.Data.DataColumn AUTOVOColumn {
                get {
                    return this.columnAUTOVO;
                }
            }

            public global::System.Data.DataColumn VO_NUMColumn {
                get {
                    return this.columnVO_NUM;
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

            public global::System.Data.DataColumn DT_RPColumn {
                get {
                    return this.columnDT_RP;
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

            public global::System.Data.DataColumn FIXEDColumn {
                get {
                    return this.columnFIXED;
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

            public SCHEMERow this[int index] {
                get {
                    return ((SCHEMERow)(this.Rows[index]));
                }
            }

            public event SCHEMERowChangeEventHandler SCHEMERowChanging;

            public event SCHEMERowChangeEventHandler SCHEMERowChanged;

            public event SCHEMERowChangeEventHandler SCHEMERowDeleting;

            public event SCHEMERowChangeEventHandler SCHEMERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddSCHEMERow(SCHEMERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMERow AddSCHEMERow(int CODE, short SC_TYPE, string NAME, bool COL_DELETE, short COL_FROZEN, bool AUTOVO, int VO_NUM, System.DateTime DT_BEG, System.DateTime DT_END, System.DateTime DT_RP, double RPERCENT, double RSUM, short FIXED) {
                SCHEMERow rowSCHEMERow = ((SCHEMERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        SC_TYPE,
                        NAME,
                        COL_DELETE,
                        COL_FROZEN,
                        AUTOVO,
                        VO_NUM,
                        DT_BEG,
                        DT_END,
                        DT_RP,
                        RPERCENT,
                        RSUM,
                        FIXED};
                rowSCHEMERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSCHEMERow);
                return rowSCHEMERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMERow FindByCODE(long CODE) {
                return ((SCHEMERow)(this.Rows.Find(new object[] {
                            CODE})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                SCHEMEDataTable cln = ((SCHEMEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SCHEMEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnSC_TYPE = base.Columns["SC_TYPE"];
                this.columnNAME = base.Columns["NAME"];
                this.columnCOL_DELETE = base.Columns["COL_DELETE"];
                this.columnCOL_FROZEN = base.Columns["COL_FROZEN"];
                this.columnAUTOVO = base.Columns["AUTOVO"];
                this.columnVO_NUM = base.Columns["VO_NUM"];
                this.columnDT_BEG = base.Columns["DT_BEG"];
                this.columnDT_END = base.Columns["DT_END"];
                this.columnDT_RP = base.Columns["DT_RP"];
                this.columnRPERCENT = base.Columns["RPERCENT"];
                this.columnRSUM = base.Columns["RSUM"];
                this.columnFIXED = base.Columns["FIXED"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                // a scheme comes unchanged (SC_ACT__NONE) from the server, which reads no ISCHANGE: ViewEdit.SaveScheme reads each row's
                this.columnISCHANGE.DefaultValue = 0;
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnSC_TYPE = new global::System.Data.DataColumn("SC_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSC_TYPE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnCOL_DELETE = new global::System.Data.DataColumn("COL_DELETE", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_DELETE);
                this.columnCOL_FROZEN = new global::System.Data.DataColumn("COL_FROZEN", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_FROZEN);
                this.columnAUTOVO = new global::System.Data.DataColumn("AUTOVO", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAUTOVO);
                this.columnVO_NUM = new global::System.Data.DataColumn("VO_NUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVO_NUM);
                this.columnDT_BEG = new global::System.Data.DataColumn("DT_BEG", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_BEG);
                this.columnDT_END = new global::System.Data.DataColumn("DT_END", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_END);
                this.columnDT_RP = new global::System.Data.DataColumn("DT_RP", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_RP);
                this.columnRPERCENT = new global::System.Data.DataColumn("RPERCENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRPERCENT);
                this.columnRSUM = new global::System.Data.DataColumn("RSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSUM);
                this.columnFIXED = new global::System.Data.DataColumn("FIXED", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIXED);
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
            public SCHEMERow NewSCHEMERow() {
                return ((SCHEMERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SCHEMERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(SCHEMERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SCHEMERowChanged != null)) {
                    this.SCHEMERowChanged(this, new SCHEMERowChangeEvent(((SCHEMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SCHEMERowChanging != null)) {
                    this.SCHEMERowChanging(this, new SCHEMERowChangeEvent(((SCHEMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SCHEMERowDeleted != null)) {
                    this.SCHEMERowDeleted(this, new SCHEMERowChangeEvent(((SCHEMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SCHEMERowDeleting != null)) {
                    this.SCHEMERowDeleting(this, new SCHEMERowChangeEvent(((SCHEMERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveSCHEMERow(SCHEMERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                View ds = new View();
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
                attribute2.FixedValue = "SCHEMEDataTable";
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
        public partial class SCHEMERow : global::System.Data.DataRow {

            private SCHEMEDataTable tableSCHEME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal SCHEMERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableSCHEME = ((SCHEMEDataTable)(this.Table));
            }

            public int ISCHANGE {
                get {
                    try {
                        return ((int)(this[this.tableSCHEME.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableSCHEME.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short SC_TYPE {
                get {
                    try {
                        return ((short)(this[this.tableSCHEME.SC_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SC_TYPE\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.SC_TYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableSCHEME.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool COL_DELETE {
                get {
                    try {
                        return ((bool)(this[this.tableSCHEME.COL_DELETEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_DELETE\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.COL_DELETEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short COL_FROZEN {
                get {
                    try {
                        return ((short)(this[this.tableSCHEME.COL_FROZENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_FROZEN\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.COL_FROZENColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool AUTOVO {
                get {
                    try {
                        return ((bool)(this[this.tableSCHEME.AUTOVOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AUTOVO\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.AUTOVOColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int VO_NUM {
                get {
                    try {
                        return ((int)(this[this.tableSCHEME.VO_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VO_NUM\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.VO_NUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime DT_BEG {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableSCHEME.DT_BEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_BEG\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.DT_BEGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime DT_END {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableSCHEME.DT_ENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_END\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.DT_ENDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime DT_RP {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableSCHEME.DT_RPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_RP\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.DT_RPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double RPERCENT {
                get {
                    try {
                        return ((double)(this[this.tableSCHEME.RPERCENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RPERCENT\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.RPERCENTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double RSUM {
                get {
                    try {
                        return ((double)(this[this.tableSCHEME.RSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSUM\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.RSUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool FIXED {
                get {
                    try {
                        return ((bool)(this[this.tableSCHEME.FIXEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIXED\' в таблице \'SCHEME\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEME.FIXEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableSCHEME.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableSCHEME.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSC_TYPENull() {
                return this.IsNull(this.tableSCHEME.SC_TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSC_TYPENull() {
                this[this.tableSCHEME.SC_TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableSCHEME.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableSCHEME.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_DELETENull() {
                return this.IsNull(this.tableSCHEME.COL_DELETEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_DELETENull() {
                this[this.tableSCHEME.COL_DELETEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_FROZENNull() {
                return this.IsNull(this.tableSCHEME.COL_FROZENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_FROZENNull() {
                this[this.tableSCHEME.COL_FROZENColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAUTOVONull() {
                return this.IsNull(this.tableSCHEME.AUTOVOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAUTOVONull() {
                this[this.tableSCHEME.AUTOVOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVO_NUMNull() {
                return this.IsNull(this.tableSCHEME.VO_NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVO_NUMNull() {
                this[this.tableSCHEME.VO_NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_BEGNull() {
                return this.IsNull(this.tableSCHEME.DT_BEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_BEGNull() {
                this[this.tableSCHEME.DT_BEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_ENDNull() {
                return this.IsNull(this.tableSCHEME.DT_ENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_ENDNull() {
                this[this.tableSCHEME.DT_ENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_RPNull() {
                return this.IsNull(this.tableSCHEME.DT_RPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_RPNull() {
                this[this.tableSCHEME.DT_RPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRPERCENTNull() {
                return this.IsNull(this.tableSCHEME.RPERCENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRPERCENTNull() {
                this[this.tableSCHEME.RPERCENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSUMNull() {
                return this.IsNull(this.tableSCHEME.RSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSUMNull() {
                this[this.tableSCHEME.RSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIXEDNull() {
                return this.IsNull(this.tableSCHEME.FIXEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIXEDNull() {
                this[this.tableSCHEME.FIXEDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class SCHEMERowChangeEvent : global::System.EventArgs {

            private SCHEMERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMERowChangeEvent(SCHEMERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMERow Row {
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
        public SCHEMEFLDDataTable SCHEMEFLD {
            get {
                return this.tableSCHEMEFLD;
            }
        }

        public delegate void SCHEMEFLDRowChangeEventHandler(object sender, SCHEMEFLDRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SCHEMEFLDDataTable : global::System.Data.TypedTableBase<SCHEMEFLDRow> {
            private global::System.Data.DataColumn columnISCHANGE;


            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnSCHEME;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnSHORTNAME;

            private global::System.Data.DataColumn columnCOL_SRC;

            private global::System.Data.DataColumn columnCOL_SHOW;

            private global::System.Data.DataColumn columnCOL_SYS;

            private global::System.Data.DataColumn columnCOL_WIDTH;

            private global::System.Data.DataColumn columnCOL_LEN;

            private global::System.Data.DataColumn columnCOL_TYPE;

            private global::System.Data.DataColumn columnCOL_ALLIGN;

            private global::System.Data.DataColumn columnCOL_GROUP;

            private global::System.Data.DataColumn columnCOL_SORT;

            private global::System.Data.DataColumn columnPART_SORT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEFLDDataTable() {
                this.TableName = "SCHEMEFLD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal SCHEMEFLDDataTable(global::System.Data.DataTable table) {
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
            protected SCHEMEFLDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn SCHEMEColumn {
                get {
                    return this.columnSCHEME;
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

            public global::System.Data.DataColumn SHORTNAMEColumn {
                get {
                    return this.columnSHORTNAME;
                }
            }

            public global::System.Data.DataColumn COL_SRCColumn {
                get {
                    return this.columnCOL_SRC;
                }
            }

            public global::System.Data.DataColumn COL_SHOWColumn {
                get {
                    return this.columnCOL_SHOW;
                }
            }

            public global::System.Data.DataColumn COL_SYSColumn {
                get {
                    return this.columnCOL_SYS;
                }
            }

            public global::System.Data.DataColumn COL_WIDTHColumn {
                get {
                    return this.columnCOL_WIDTH;
                }
            }

            public global::System.Data.DataColumn COL_LENColumn {
                get {
                    return this.columnCOL_LEN;
                }
            }

            public global::System.Data.DataColumn COL_TYPEColumn {
                get {
                    return this.columnCOL_TYPE;
                }
            }

            public global::System.Data.DataColumn COL_ALLIGNColumn {
                get {
                    return this.columnCOL_ALLIGN;
                }
            }

            public global::System.Data.DataColumn COL_GROUPColumn {
                get {
                    return this.columnCOL_GROUP;
                }
            }

            public global::System.Data.DataColumn COL_SORTColumn {
                get {
                    return this.columnCOL_SORT;
                }
            }

            public global::System.Data.DataColumn PART_SORTColumn {
                get {
                    return this.columnPART_SORT;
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

            public SCHEMEFLDRow this[int index] {
                get {
                    return ((SCHEMEFLDRow)(this.Rows[index]));
                }
            }

            public event SCHEMEFLDRowChangeEventHandler SCHEMEFLDRowChanging;

            public event SCHEMEFLDRowChangeEventHandler SCHEMEFLDRowChanged;

            public event SCHEMEFLDRowChangeEventHandler SCHEMEFLDRowDeleting;

            public event SCHEMEFLDRowChangeEventHandler SCHEMEFLDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddSCHEMEFLDRow(SCHEMEFLDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEFLDRow AddSCHEMEFLDRow(int CODE, int SCHEME, int NUM, string NAME, string SHORTNAME, string COL_SRC, bool COL_SHOW, bool COL_SYS, int COL_WIDTH, int COL_LEN, short COL_TYPE, short COL_ALLIGN, short COL_GROUP, short COL_SORT, short PART_SORT) {
                SCHEMEFLDRow rowSCHEMEFLDRow = ((SCHEMEFLDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        SCHEME,
                        NUM,
                        NAME,
                        SHORTNAME,
                        COL_SRC,
                        COL_SHOW,
                        COL_SYS,
                        COL_WIDTH,
                        COL_LEN,
                        COL_TYPE,
                        COL_ALLIGN,
                        COL_GROUP,
                        COL_SORT,
                        PART_SORT};
                rowSCHEMEFLDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSCHEMEFLDRow);
                return rowSCHEMEFLDRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEFLDRow FindByCODE(long CODE) {
                return ((SCHEMEFLDRow)(this.Rows.Find(new object[] {
                            CODE})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                SCHEMEFLDDataTable cln = ((SCHEMEFLDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SCHEMEFLDDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnSCHEME = base.Columns["SCHEME"];
                this.columnNUM = base.Columns["NUM"];
                this.columnNAME = base.Columns["NAME"];
                this.columnSHORTNAME = base.Columns["SHORTNAME"];
                this.columnCOL_SRC = base.Columns["COL_SRC"];
                this.columnCOL_SHOW = base.Columns["COL_SHOW"];
                this.columnCOL_SYS = base.Columns["COL_SYS"];
                this.columnCOL_WIDTH = base.Columns["COL_WIDTH"];
                this.columnCOL_LEN = base.Columns["COL_LEN"];
                this.columnCOL_TYPE = base.Columns["COL_TYPE"];
                this.columnCOL_ALLIGN = base.Columns["COL_ALLIGN"];
                this.columnCOL_GROUP = base.Columns["COL_GROUP"];
                this.columnCOL_SORT = base.Columns["COL_SORT"];
                this.columnPART_SORT = base.Columns["PART_SORT"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnSCHEME = new global::System.Data.DataColumn("SCHEME", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCHEME);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnSHORTNAME = new global::System.Data.DataColumn("SHORTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHORTNAME);
                this.columnCOL_SRC = new global::System.Data.DataColumn("COL_SRC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_SRC);
                this.columnCOL_SHOW = new global::System.Data.DataColumn("COL_SHOW", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_SHOW);
                this.columnCOL_SYS = new global::System.Data.DataColumn("COL_SYS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_SYS);
                this.columnCOL_WIDTH = new global::System.Data.DataColumn("COL_WIDTH", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_WIDTH);
                this.columnCOL_LEN = new global::System.Data.DataColumn("COL_LEN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_LEN);
                this.columnCOL_TYPE = new global::System.Data.DataColumn("COL_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_TYPE);
                this.columnCOL_ALLIGN = new global::System.Data.DataColumn("COL_ALLIGN", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_ALLIGN);
                this.columnCOL_GROUP = new global::System.Data.DataColumn("COL_GROUP", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_GROUP);
                this.columnCOL_SORT = new global::System.Data.DataColumn("COL_SORT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_SORT);
                this.columnPART_SORT = new global::System.Data.DataColumn("PART_SORT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPART_SORT);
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
            public SCHEMEFLDRow NewSCHEMEFLDRow() {
                return ((SCHEMEFLDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SCHEMEFLDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(SCHEMEFLDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SCHEMEFLDRowChanged != null)) {
                    this.SCHEMEFLDRowChanged(this, new SCHEMEFLDRowChangeEvent(((SCHEMEFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SCHEMEFLDRowChanging != null)) {
                    this.SCHEMEFLDRowChanging(this, new SCHEMEFLDRowChangeEvent(((SCHEMEFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SCHEMEFLDRowDeleted != null)) {
                    this.SCHEMEFLDRowDeleted(this, new SCHEMEFLDRowChangeEvent(((SCHEMEFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SCHEMEFLDRowDeleting != null)) {
                    this.SCHEMEFLDRowDeleting(this, new SCHEMEFLDRowChangeEvent(((SCHEMEFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveSCHEMEFLDRow(SCHEMEFLDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                View ds = new View();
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
                attribute2.FixedValue = "SCHEMEFLDDataTable";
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
        public partial class SCHEMEFLDRow : global::System.Data.DataRow {

            private SCHEMEFLDDataTable tableSCHEMEFLD;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal SCHEMEFLDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableSCHEMEFLD = ((SCHEMEFLDDataTable)(this.Table));
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEFLD.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableSCHEMEFLD.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int SCHEME {
                get {
                    try {
                        return ((int)(this[this.tableSCHEMEFLD.SCHEMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SCHEME\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.SCHEMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int NUM {
                get {
                    try {
                        return ((int)(this[this.tableSCHEMEFLD.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.NUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEFLD.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string SHORTNAME {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEFLD.SHORTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SHORTNAME\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.SHORTNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string COL_SRC {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEFLD.COL_SRCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_SRC\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.COL_SRCColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool COL_SHOW {
                get {
                    try {
                        return ((bool)(this[this.tableSCHEMEFLD.COL_SHOWColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_SHOW\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.COL_SHOWColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool COL_SYS {
                get {
                    try {
                        return ((bool)(this[this.tableSCHEMEFLD.COL_SYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_SYS\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.COL_SYSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int COL_WIDTH {
                get {
                    try {
                        return ((int)(this[this.tableSCHEMEFLD.COL_WIDTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_WIDTH\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.COL_WIDTHColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int COL_LEN {
                get {
                    try {
                        return ((int)(this[this.tableSCHEMEFLD.COL_LENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_LEN\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.COL_LENColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short COL_TYPE {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEFLD.COL_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_TYPE\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.COL_TYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short COL_ALLIGN {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEFLD.COL_ALLIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_ALLIGN\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.COL_ALLIGNColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short COL_GROUP {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEFLD.COL_GROUPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_GROUP\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.COL_GROUPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short COL_SORT {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEFLD.COL_SORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_SORT\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.COL_SORTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short PART_SORT {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEFLD.PART_SORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PART_SORT\' в таблице \'SCHEMEFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEFLD.PART_SORTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableSCHEMEFLD.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableSCHEMEFLD.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSCHEMENull() {
                return this.IsNull(this.tableSCHEMEFLD.SCHEMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSCHEMENull() {
                this[this.tableSCHEMEFLD.SCHEMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableSCHEMEFLD.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableSCHEMEFLD.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableSCHEMEFLD.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableSCHEMEFLD.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSHORTNAMENull() {
                return this.IsNull(this.tableSCHEMEFLD.SHORTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSHORTNAMENull() {
                this[this.tableSCHEMEFLD.SHORTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_SRCNull() {
                return this.IsNull(this.tableSCHEMEFLD.COL_SRCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_SRCNull() {
                this[this.tableSCHEMEFLD.COL_SRCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_SHOWNull() {
                return this.IsNull(this.tableSCHEMEFLD.COL_SHOWColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_SHOWNull() {
                this[this.tableSCHEMEFLD.COL_SHOWColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_SYSNull() {
                return this.IsNull(this.tableSCHEMEFLD.COL_SYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_SYSNull() {
                this[this.tableSCHEMEFLD.COL_SYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_WIDTHNull() {
                return this.IsNull(this.tableSCHEMEFLD.COL_WIDTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_WIDTHNull() {
                this[this.tableSCHEMEFLD.COL_WIDTHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_LENNull() {
                return this.IsNull(this.tableSCHEMEFLD.COL_LENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_LENNull() {
                this[this.tableSCHEMEFLD.COL_LENColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_TYPENull() {
                return this.IsNull(this.tableSCHEMEFLD.COL_TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_TYPENull() {
                this[this.tableSCHEMEFLD.COL_TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_ALLIGNNull() {
                return this.IsNull(this.tableSCHEMEFLD.COL_ALLIGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_ALLIGNNull() {
                this[this.tableSCHEMEFLD.COL_ALLIGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_GROUPNull() {
                return this.IsNull(this.tableSCHEMEFLD.COL_GROUPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_GROUPNull() {
                this[this.tableSCHEMEFLD.COL_GROUPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_SORTNull() {
                return this.IsNull(this.tableSCHEMEFLD.COL_SORTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_SORTNull() {
                this[this.tableSCHEMEFLD.COL_SORTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPART_SORTNull() {
                return this.IsNull(this.tableSCHEMEFLD.PART_SORTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPART_SORTNull() {
                this[this.tableSCHEMEFLD.PART_SORTColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class SCHEMEFLDRowChangeEvent : global::System.EventArgs {

            private SCHEMEFLDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEFLDRowChangeEvent(SCHEMEFLDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEFLDRow Row {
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
        public FILTERDataTable FILTER {
            get {
                return this.tableFILTER;
            }
        }

        public delegate void FILTERRowChangeEventHandler(object sender, FILTERRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class FILTERDataTable : global::System.Data.TypedTableBase<FILTERRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnSC_TYPE;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FILTERDataTable() {
                this.TableName = "FILTER";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FILTERDataTable(global::System.Data.DataTable table) {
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
            protected FILTERDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn SC_TYPEColumn {
                get {
                    return this.columnSC_TYPE;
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

            public FILTERRow this[int index] {
                get {
                    return ((FILTERRow)(this.Rows[index]));
                }
            }

            public event FILTERRowChangeEventHandler FILTERRowChanging;

            public event FILTERRowChangeEventHandler FILTERRowChanged;

            public event FILTERRowChangeEventHandler FILTERRowDeleting;

            public event FILTERRowChangeEventHandler FILTERRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFILTERRow(FILTERRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FILTERRow AddFILTERRow(long CODE, short SC_TYPE, string NAME) {
                FILTERRow rowFILTERRow = ((FILTERRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        SC_TYPE,
                        NAME};
                rowFILTERRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFILTERRow);
                return rowFILTERRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FILTERRow FindByCODE(long CODE) {
                return ((FILTERRow)(this.Rows.Find(new object[] {
                            CODE})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FILTERDataTable cln = ((FILTERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FILTERDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnSC_TYPE = base.Columns["SC_TYPE"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnSC_TYPE = new global::System.Data.DataColumn("SC_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSC_TYPE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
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
            public FILTERRow NewFILTERRow() {
                return ((FILTERRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FILTERRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FILTERRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FILTERRowChanged != null)) {
                    this.FILTERRowChanged(this, new FILTERRowChangeEvent(((FILTERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FILTERRowChanging != null)) {
                    this.FILTERRowChanging(this, new FILTERRowChangeEvent(((FILTERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FILTERRowDeleted != null)) {
                    this.FILTERRowDeleted(this, new FILTERRowChangeEvent(((FILTERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FILTERRowDeleting != null)) {
                    this.FILTERRowDeleting(this, new FILTERRowChangeEvent(((FILTERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFILTERRow(FILTERRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                View ds = new View();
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
                attribute2.FixedValue = "FILTERDataTable";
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
        public partial class FILTERRow : global::System.Data.DataRow {

            private FILTERDataTable tableFILTER;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FILTERRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFILTER = ((FILTERDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableFILTER.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FILTER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTER.CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short SC_TYPE {
                get {
                    try {
                        return ((short)(this[this.tableFILTER.SC_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SC_TYPE\' в таблице \'FILTER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTER.SC_TYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableFILTER.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'FILTER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFILTER.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFILTER.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFILTER.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSC_TYPENull() {
                return this.IsNull(this.tableFILTER.SC_TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSC_TYPENull() {
                this[this.tableFILTER.SC_TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableFILTER.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableFILTER.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class FILTERRowChangeEvent : global::System.EventArgs {

            private FILTERRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FILTERRowChangeEvent(FILTERRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FILTERRow Row {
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
        public SCHEMEEXPDataTable SCHEMEEXP {
            get {
                return this.tableSCHEMEEXP;
            }
        }

        public delegate void SCHEMEEXPRowChangeEventHandler(object sender, SCHEMEEXPRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SCHEMEEXPDataTable : global::System.Data.TypedTableBase<SCHEMEEXPRow> {
            private global::System.Data.DataColumn columnPAY_ALLSUM;

            private global::System.Data.DataColumn columnISCHANGE;


            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnSC_TYPE;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnEXP_FOLDER;

            private global::System.Data.DataColumn columnEXP_FILE;

            private global::System.Data.DataColumn columnFILE_TYPE;

            private global::System.Data.DataColumn columnVO_NUM;

            private global::System.Data.DataColumn columnBANK;

            private global::System.Data.DataColumn columnBANKNUM;

            private global::System.Data.DataColumn columnBANKNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEEXPDataTable() {
                this.TableName = "SCHEMEEXP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal SCHEMEEXPDataTable(global::System.Data.DataTable table) {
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
            protected SCHEMEEXPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn SC_TYPEColumn {
                get {
                    return this.columnSC_TYPE;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn EXP_FOLDERColumn {
                get {
                    return this.columnEXP_FOLDER;
                }
            }

            public global::System.Data.DataColumn EXP_FILEColumn {
                get {
                    return this.columnEXP_FILE;
                }
            }

            public global::System.Data.DataColumn FILE_TYPEColumn {
                get {
                    return this.columnFILE_TYPE;
                }
            }

            public global::System.Data.DataColumn VO_NUMColumn {
                get {
                    return this.columnVO_NUM;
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

            public global::System.Data.DataColumn ISCHANGEColumn {
                get {
                    return this.columnISCHANGE;
                }
            }

            public global::System.Data.DataColumn PAY_ALLSUMColumn {
                get {
                    return this.columnPAY_ALLSUM;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public SCHEMEEXPRow this[int index] {
                get {
                    return ((SCHEMEEXPRow)(this.Rows[index]));
                }
            }

            public event SCHEMEEXPRowChangeEventHandler SCHEMEEXPRowChanging;

            public event SCHEMEEXPRowChangeEventHandler SCHEMEEXPRowChanged;

            public event SCHEMEEXPRowChangeEventHandler SCHEMEEXPRowDeleting;

            public event SCHEMEEXPRowChangeEventHandler SCHEMEEXPRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddSCHEMEEXPRow(SCHEMEEXPRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEEXPRow AddSCHEMEEXPRow(long CODE, short SC_TYPE, string NAME, string EXP_FOLDER, string EXP_FILE, short FILE_TYPE, int VO_NUM, long BANK, string BANKNUM, string BANKNAME) {
                SCHEMEEXPRow rowSCHEMEEXPRow = ((SCHEMEEXPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        SC_TYPE,
                        NAME,
                        EXP_FOLDER,
                        EXP_FILE,
                        FILE_TYPE,
                        VO_NUM,
                        BANK,
                        BANKNUM,
                        BANKNAME};
                rowSCHEMEEXPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSCHEMEEXPRow);
                return rowSCHEMEEXPRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEEXPRow FindByCODE(long CODE) {
                return ((SCHEMEEXPRow)(this.Rows.Find(new object[] {
                            CODE})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                SCHEMEEXPDataTable cln = ((SCHEMEEXPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SCHEMEEXPDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnPAY_ALLSUM = base.Columns["PAY_ALLSUM"];
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnSC_TYPE = base.Columns["SC_TYPE"];
                this.columnNAME = base.Columns["NAME"];
                this.columnEXP_FOLDER = base.Columns["EXP_FOLDER"];
                this.columnEXP_FILE = base.Columns["EXP_FILE"];
                this.columnFILE_TYPE = base.Columns["FILE_TYPE"];
                this.columnVO_NUM = base.Columns["VO_NUM"];
                this.columnBANK = base.Columns["BANK"];
                this.columnBANKNUM = base.Columns["BANKNUM"];
                this.columnBANKNAME = base.Columns["BANKNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnPAY_ALLSUM = new global::System.Data.DataColumn("PAY_ALLSUM", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPAY_ALLSUM);
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                // a template comes unchanged (RA_NON) from the server, which reads no ISCHANGE: ExpBank's SaveTmpl reads each row's
                this.columnISCHANGE.DefaultValue = (short)0;
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnSC_TYPE = new global::System.Data.DataColumn("SC_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSC_TYPE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnEXP_FOLDER = new global::System.Data.DataColumn("EXP_FOLDER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXP_FOLDER);
                this.columnEXP_FILE = new global::System.Data.DataColumn("EXP_FILE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXP_FILE);
                this.columnFILE_TYPE = new global::System.Data.DataColumn("FILE_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFILE_TYPE);
                this.columnVO_NUM = new global::System.Data.DataColumn("VO_NUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVO_NUM);
                this.columnBANK = new global::System.Data.DataColumn("BANK", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBANK);
                this.columnBANKNUM = new global::System.Data.DataColumn("BANKNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBANKNUM);
                this.columnBANKNAME = new global::System.Data.DataColumn("BANKNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBANKNAME);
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
            public SCHEMEEXPRow NewSCHEMEEXPRow() {
                return ((SCHEMEEXPRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SCHEMEEXPRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(SCHEMEEXPRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SCHEMEEXPRowChanged != null)) {
                    this.SCHEMEEXPRowChanged(this, new SCHEMEEXPRowChangeEvent(((SCHEMEEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SCHEMEEXPRowChanging != null)) {
                    this.SCHEMEEXPRowChanging(this, new SCHEMEEXPRowChangeEvent(((SCHEMEEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SCHEMEEXPRowDeleted != null)) {
                    this.SCHEMEEXPRowDeleted(this, new SCHEMEEXPRowChangeEvent(((SCHEMEEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SCHEMEEXPRowDeleting != null)) {
                    this.SCHEMEEXPRowDeleting(this, new SCHEMEEXPRowChangeEvent(((SCHEMEEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveSCHEMEEXPRow(SCHEMEEXPRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                View ds = new View();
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
                attribute2.FixedValue = "SCHEMEEXPDataTable";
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
        public partial class SCHEMEEXPRow : global::System.Data.DataRow {

            private SCHEMEEXPDataTable tableSCHEMEEXP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal SCHEMEEXPRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableSCHEMEEXP = ((SCHEMEEXPDataTable)(this.Table));
            }

            /// <summary>The row's table as its typed table (the bank export reads the columns through the row).</summary>
            public new SCHEMEEXPDataTable Table {
                get {
                    return ((SCHEMEEXPDataTable)(base.Table));
                }
            }

            public bool PAY_ALLSUM {
                get {
                    try {
                        return ((bool)(this[this.tableSCHEMEEXP.PAY_ALLSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PAY_ALLSUM\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.PAY_ALLSUMColumn] = value;
                }
            }

            public bool IsPAY_ALLSUMNull() {
                return this.IsNull(this.tableSCHEMEEXP.PAY_ALLSUMColumn);
            }

            public void SetPAY_ALLSUMNull() {
                this[this.tableSCHEMEEXP.PAY_ALLSUMColumn] = global::System.Convert.DBNull;
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEEXP.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableSCHEMEEXP.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short SC_TYPE {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEEXP.SC_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SC_TYPE\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.SC_TYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEEXP.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string EXP_FOLDER {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEEXP.EXP_FOLDERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXP_FOLDER\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.EXP_FOLDERColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string EXP_FILE {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEEXP.EXP_FILEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXP_FILE\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.EXP_FILEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short FILE_TYPE {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEEXP.FILE_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FILE_TYPE\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.FILE_TYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int VO_NUM {
                get {
                    try {
                        return ((int)(this[this.tableSCHEMEEXP.VO_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VO_NUM\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.VO_NUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long BANK {
                get {
                    try {
                        return ((long)(this[this.tableSCHEMEEXP.BANKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANK\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.BANKColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string BANKNUM {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEEXP.BANKNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANKNUM\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.BANKNUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string BANKNAME {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEEXP.BANKNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANKNAME\' в таблице \'SCHEMEEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXP.BANKNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableSCHEMEEXP.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableSCHEMEEXP.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSC_TYPENull() {
                return this.IsNull(this.tableSCHEMEEXP.SC_TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSC_TYPENull() {
                this[this.tableSCHEMEEXP.SC_TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableSCHEMEEXP.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableSCHEMEEXP.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXP_FOLDERNull() {
                return this.IsNull(this.tableSCHEMEEXP.EXP_FOLDERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXP_FOLDERNull() {
                this[this.tableSCHEMEEXP.EXP_FOLDERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXP_FILENull() {
                return this.IsNull(this.tableSCHEMEEXP.EXP_FILEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXP_FILENull() {
                this[this.tableSCHEMEEXP.EXP_FILEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFILE_TYPENull() {
                return this.IsNull(this.tableSCHEMEEXP.FILE_TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFILE_TYPENull() {
                this[this.tableSCHEMEEXP.FILE_TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVO_NUMNull() {
                return this.IsNull(this.tableSCHEMEEXP.VO_NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVO_NUMNull() {
                this[this.tableSCHEMEEXP.VO_NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBANKNull() {
                return this.IsNull(this.tableSCHEMEEXP.BANKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBANKNull() {
                this[this.tableSCHEMEEXP.BANKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBANKNUMNull() {
                return this.IsNull(this.tableSCHEMEEXP.BANKNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBANKNUMNull() {
                this[this.tableSCHEMEEXP.BANKNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBANKNAMENull() {
                return this.IsNull(this.tableSCHEMEEXP.BANKNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBANKNAMENull() {
                this[this.tableSCHEMEEXP.BANKNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class SCHEMEEXPRowChangeEvent : global::System.EventArgs {

            private SCHEMEEXPRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEEXPRowChangeEvent(SCHEMEEXPRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEEXPRow Row {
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
        public SCHEMEEXPFLDDataTable SCHEMEEXPFLD {
            get {
                return this.tableSCHEMEEXPFLD;
            }
        }

        public delegate void SCHEMEEXPFLDRowChangeEventHandler(object sender, SCHEMEEXPFLDRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SCHEMEEXPFLDDataTable : global::System.Data.TypedTableBase<SCHEMEEXPFLDRow> {
            private global::System.Data.DataColumn columnISCHANGE;


            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnSCHEME_ID;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnTAB;

            private global::System.Data.DataColumn columnCOL_SRC;

            private global::System.Data.DataColumn columnCOL_SYS;

            private global::System.Data.DataColumn columnCOL_GROUP;

            private global::System.Data.DataColumn columnEXP_SRC;

            private global::System.Data.DataColumn columnEXP_TYPE;

            private global::System.Data.DataColumn columnEXP_LEN;

            private global::System.Data.DataColumn columnEXP_DEC;

            private global::System.Data.DataColumn columnPART_SORT;

            private global::System.Data.DataColumn columnVAL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEEXPFLDDataTable() {
                this.TableName = "SCHEMEEXPFLD";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal SCHEMEEXPFLDDataTable(global::System.Data.DataTable table) {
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
            protected SCHEMEEXPFLDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn SCHEME_IDColumn {
                get {
                    return this.columnSCHEME_ID;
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

            public global::System.Data.DataColumn TABColumn {
                get {
                    return this.columnTAB;
                }
            }

            public global::System.Data.DataColumn COL_SRCColumn {
                get {
                    return this.columnCOL_SRC;
                }
            }

            public global::System.Data.DataColumn COL_SYSColumn {
                get {
                    return this.columnCOL_SYS;
                }
            }

            public global::System.Data.DataColumn COL_GROUPColumn {
                get {
                    return this.columnCOL_GROUP;
                }
            }

            public global::System.Data.DataColumn EXP_SRCColumn {
                get {
                    return this.columnEXP_SRC;
                }
            }

            public global::System.Data.DataColumn EXP_TYPEColumn {
                get {
                    return this.columnEXP_TYPE;
                }
            }

            public global::System.Data.DataColumn EXP_LENColumn {
                get {
                    return this.columnEXP_LEN;
                }
            }

            public global::System.Data.DataColumn EXP_DECColumn {
                get {
                    return this.columnEXP_DEC;
                }
            }

            public global::System.Data.DataColumn PART_SORTColumn {
                get {
                    return this.columnPART_SORT;
                }
            }

            public global::System.Data.DataColumn VALColumn {
                get {
                    return this.columnVAL;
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

            public SCHEMEEXPFLDRow this[int index] {
                get {
                    return ((SCHEMEEXPFLDRow)(this.Rows[index]));
                }
            }

            public event SCHEMEEXPFLDRowChangeEventHandler SCHEMEEXPFLDRowChanging;

            public event SCHEMEEXPFLDRowChangeEventHandler SCHEMEEXPFLDRowChanged;

            public event SCHEMEEXPFLDRowChangeEventHandler SCHEMEEXPFLDRowDeleting;

            public event SCHEMEEXPFLDRowChangeEventHandler SCHEMEEXPFLDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddSCHEMEEXPFLDRow(SCHEMEEXPFLDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEEXPFLDRow AddSCHEMEEXPFLDRow(long CODE, long SCHEME_ID, int NUM, string NAME, string TAB, string COL_SRC, bool COL_SYS, int COL_GROUP, string EXP_SRC, short EXP_TYPE, int EXP_LEN, int EXP_DEC, short PART_SORT, string VAL) {
                SCHEMEEXPFLDRow rowSCHEMEEXPFLDRow = ((SCHEMEEXPFLDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        SCHEME_ID,
                        NUM,
                        NAME,
                        TAB,
                        COL_SRC,
                        COL_SYS,
                        COL_GROUP,
                        EXP_SRC,
                        EXP_TYPE,
                        EXP_LEN,
                        EXP_DEC,
                        PART_SORT,
                        VAL};
                rowSCHEMEEXPFLDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSCHEMEEXPFLDRow);
                return rowSCHEMEEXPFLDRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEEXPFLDRow FindByCODE(long CODE) {
                return ((SCHEMEEXPFLDRow)(this.Rows.Find(new object[] {
                            CODE})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                SCHEMEEXPFLDDataTable cln = ((SCHEMEEXPFLDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SCHEMEEXPFLDDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnISCHANGE = base.Columns["ISCHANGE"];
                this.columnCODE = base.Columns["CODE"];
                this.columnSCHEME_ID = base.Columns["SCHEME_ID"];
                this.columnNUM = base.Columns["NUM"];
                this.columnNAME = base.Columns["NAME"];
                this.columnTAB = base.Columns["TAB"];
                this.columnCOL_SRC = base.Columns["COL_SRC"];
                this.columnCOL_SYS = base.Columns["COL_SYS"];
                this.columnCOL_GROUP = base.Columns["COL_GROUP"];
                this.columnEXP_SRC = base.Columns["EXP_SRC"];
                this.columnEXP_TYPE = base.Columns["EXP_TYPE"];
                this.columnEXP_LEN = base.Columns["EXP_LEN"];
                this.columnEXP_DEC = base.Columns["EXP_DEC"];
                this.columnPART_SORT = base.Columns["PART_SORT"];
                this.columnVAL = base.Columns["VAL"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnISCHANGE = new global::System.Data.DataColumn("ISCHANGE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCHANGE);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnSCHEME_ID = new global::System.Data.DataColumn("SCHEME_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSCHEME_ID);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnTAB = new global::System.Data.DataColumn("TAB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB);
                this.columnCOL_SRC = new global::System.Data.DataColumn("COL_SRC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_SRC);
                this.columnCOL_SYS = new global::System.Data.DataColumn("COL_SYS", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_SYS);
                this.columnCOL_GROUP = new global::System.Data.DataColumn("COL_GROUP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOL_GROUP);
                this.columnEXP_SRC = new global::System.Data.DataColumn("EXP_SRC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXP_SRC);
                this.columnEXP_TYPE = new global::System.Data.DataColumn("EXP_TYPE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXP_TYPE);
                this.columnEXP_LEN = new global::System.Data.DataColumn("EXP_LEN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXP_LEN);
                this.columnEXP_DEC = new global::System.Data.DataColumn("EXP_DEC", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXP_DEC);
                this.columnPART_SORT = new global::System.Data.DataColumn("PART_SORT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPART_SORT);
                this.columnVAL = new global::System.Data.DataColumn("VAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAL);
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
            public SCHEMEEXPFLDRow NewSCHEMEEXPFLDRow() {
                return ((SCHEMEEXPFLDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SCHEMEEXPFLDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(SCHEMEEXPFLDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SCHEMEEXPFLDRowChanged != null)) {
                    this.SCHEMEEXPFLDRowChanged(this, new SCHEMEEXPFLDRowChangeEvent(((SCHEMEEXPFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SCHEMEEXPFLDRowChanging != null)) {
                    this.SCHEMEEXPFLDRowChanging(this, new SCHEMEEXPFLDRowChangeEvent(((SCHEMEEXPFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SCHEMEEXPFLDRowDeleted != null)) {
                    this.SCHEMEEXPFLDRowDeleted(this, new SCHEMEEXPFLDRowChangeEvent(((SCHEMEEXPFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SCHEMEEXPFLDRowDeleting != null)) {
                    this.SCHEMEEXPFLDRowDeleting(this, new SCHEMEEXPFLDRowChangeEvent(((SCHEMEEXPFLDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveSCHEMEEXPFLDRow(SCHEMEEXPFLDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                View ds = new View();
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
                attribute2.FixedValue = "SCHEMEEXPFLDDataTable";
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
        public partial class SCHEMEEXPFLDRow : global::System.Data.DataRow {

            private SCHEMEEXPFLDDataTable tableSCHEMEEXPFLD;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal SCHEMEEXPFLDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableSCHEMEEXPFLD = ((SCHEMEEXPFLDDataTable)(this.Table));
            }

            public short ISCHANGE {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEEXPFLD.ISCHANGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCHANGE\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.ISCHANGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableSCHEMEEXPFLD.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public long SCHEME_ID {
                get {
                    try {
                        return ((long)(this[this.tableSCHEMEEXPFLD.SCHEME_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SCHEME_ID\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.SCHEME_IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int NUM {
                get {
                    try {
                        return ((int)(this[this.tableSCHEMEEXPFLD.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.NUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEEXPFLD.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string TAB {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEEXPFLD.TABColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.TABColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string COL_SRC {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEEXPFLD.COL_SRCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_SRC\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.COL_SRCColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool COL_SYS {
                get {
                    try {
                        return ((bool)(this[this.tableSCHEMEEXPFLD.COL_SYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_SYS\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.COL_SYSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int COL_GROUP {
                get {
                    try {
                        return ((int)(this[this.tableSCHEMEEXPFLD.COL_GROUPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COL_GROUP\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.COL_GROUPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string EXP_SRC {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEEXPFLD.EXP_SRCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXP_SRC\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.EXP_SRCColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short EXP_TYPE {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEEXPFLD.EXP_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXP_TYPE\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.EXP_TYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int EXP_LEN {
                get {
                    try {
                        return ((int)(this[this.tableSCHEMEEXPFLD.EXP_LENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXP_LEN\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.EXP_LENColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int EXP_DEC {
                get {
                    try {
                        return ((int)(this[this.tableSCHEMEEXPFLD.EXP_DECColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXP_DEC\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.EXP_DECColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short PART_SORT {
                get {
                    try {
                        return ((short)(this[this.tableSCHEMEEXPFLD.PART_SORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PART_SORT\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.PART_SORTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string VAL {
                get {
                    try {
                        return ((string)(this[this.tableSCHEMEEXPFLD.VALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VAL\' в таблице \'SCHEMEEXPFLD\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSCHEMEEXPFLD.VALColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableSCHEMEEXPFLD.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSCHEME_IDNull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.SCHEME_IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSCHEME_IDNull() {
                this[this.tableSCHEMEEXPFLD.SCHEME_IDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableSCHEMEEXPFLD.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableSCHEMEEXPFLD.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTABNull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.TABColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTABNull() {
                this[this.tableSCHEMEEXPFLD.TABColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_SRCNull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.COL_SRCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_SRCNull() {
                this[this.tableSCHEMEEXPFLD.COL_SRCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_SYSNull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.COL_SYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_SYSNull() {
                this[this.tableSCHEMEEXPFLD.COL_SYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOL_GROUPNull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.COL_GROUPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOL_GROUPNull() {
                this[this.tableSCHEMEEXPFLD.COL_GROUPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXP_SRCNull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.EXP_SRCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXP_SRCNull() {
                this[this.tableSCHEMEEXPFLD.EXP_SRCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXP_TYPENull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.EXP_TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXP_TYPENull() {
                this[this.tableSCHEMEEXPFLD.EXP_TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXP_LENNull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.EXP_LENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXP_LENNull() {
                this[this.tableSCHEMEEXPFLD.EXP_LENColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXP_DECNull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.EXP_DECColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXP_DECNull() {
                this[this.tableSCHEMEEXPFLD.EXP_DECColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPART_SORTNull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.PART_SORTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPART_SORTNull() {
                this[this.tableSCHEMEEXPFLD.PART_SORTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVALNull() {
                return this.IsNull(this.tableSCHEMEEXPFLD.VALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVALNull() {
                this[this.tableSCHEMEEXPFLD.VALColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class SCHEMEEXPFLDRowChangeEvent : global::System.EventArgs {

            private SCHEMEEXPFLDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEEXPFLDRowChangeEvent(SCHEMEEXPFLDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public SCHEMEEXPFLDRow Row {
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
