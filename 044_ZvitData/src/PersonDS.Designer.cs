namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("PersonDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class PersonDS : global::System.Data.DataSet {

        private PHYSPERSONSDataTable tablePHYSPERSONS;

        private PHYSPERSONSEXPDataTable tablePHYSPERSONSEXP;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public PersonDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected PersonDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public PHYSPERSONSDataTable PHYSPERSONS {
            get {
                return this.tablePHYSPERSONS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PHYSPERSONSEXPDataTable PHYSPERSONSEXP {
            get {
                return this.tablePHYSPERSONSEXP;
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
            PersonDS cln = ((PersonDS)(base.Clone()));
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
            if ((ds.Tables["PHYSPERSONS"] != null)) {
                base.Tables.Add(new PHYSPERSONSDataTable(ds.Tables["PHYSPERSONS"]));
            }
            if ((ds.Tables["PHYSPERSONSEXP"] != null)) {
                base.Tables.Add(new PHYSPERSONSEXPDataTable(ds.Tables["PHYSPERSONSEXP"]));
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
            this.tablePHYSPERSONS = ((PHYSPERSONSDataTable)(base.Tables["PHYSPERSONS"]));
            if ((initTable == true)) {
                if ((this.tablePHYSPERSONS != null)) {
                    this.tablePHYSPERSONS.InitVars();
                }
            }
            this.tablePHYSPERSONSEXP = ((PHYSPERSONSEXPDataTable)(base.Tables["PHYSPERSONSEXP"]));
            if ((initTable == true)) {
                if ((this.tablePHYSPERSONSEXP != null)) {
                    this.tablePHYSPERSONSEXP.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "PersonDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/PersonDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablePHYSPERSONS = new PHYSPERSONSDataTable();
            base.Tables.Add(this.tablePHYSPERSONS);
            this.tablePHYSPERSONSEXP = new PHYSPERSONSEXPDataTable();
            base.Tables.Add(this.tablePHYSPERSONSEXP);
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
            PersonDS ds = new PersonDS();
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

        public delegate void PHYSPERSONSRowChangeEventHandler(object sender, PHYSPERSONSRowChangeEvent e);

        public delegate void PHYSPERSONSEXPRowChangeEventHandler(object sender, PHYSPERSONSEXPRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class PHYSPERSONSDataTable : global::System.Data.TypedTableBase<PHYSPERSONSRow> {

            private global::System.Data.DataColumn columnDATEADD;

            private global::System.Data.DataColumn columnDATEEND;

            private global::System.Data.DataColumn columnEMAIL;

            private global::System.Data.DataColumn columnFIRSTNAME;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnLASTNAME;

            private global::System.Data.DataColumn columnMIDDLENAME;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnNRC;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnNUMTEL;

            private global::System.Data.DataColumn columnSEX;

            private global::System.Data.DataColumn columnSPD;

            private global::System.Data.DataColumn columnUKR_GROMAD;

            private global::System.Data.DataColumn columnWOFEE;

            private global::System.Data.DataColumn columnWORKBOOK;

            private global::System.Data.DataColumn columnNOTUSED;

            private global::System.Data.DataColumn columnSPFU;

            private global::System.Data.DataColumn columnBIRTHDATE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSONSDataTable() {
                this.TableName = "PHYSPERSONS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PHYSPERSONSDataTable(global::System.Data.DataTable table) {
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
            protected PHYSPERSONSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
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

            public global::System.Data.DataColumn EMAILColumn {
                get {
                    return this.columnEMAIL;
                }
            }

            public global::System.Data.DataColumn FIRSTNAMEColumn {
                get {
                    return this.columnFIRSTNAME;
                }
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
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

            public global::System.Data.DataColumn NRCColumn {
                get {
                    return this.columnNRC;
                }
            }

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
                }
            }

            public global::System.Data.DataColumn NUMTELColumn {
                get {
                    return this.columnNUMTEL;
                }
            }

            public global::System.Data.DataColumn SEXColumn {
                get {
                    return this.columnSEX;
                }
            }

            public global::System.Data.DataColumn SPDColumn {
                get {
                    return this.columnSPD;
                }
            }

            public global::System.Data.DataColumn UKR_GROMADColumn {
                get {
                    return this.columnUKR_GROMAD;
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

            public global::System.Data.DataColumn BIRTHDATEColumn {
                get {
                    return this.columnBIRTHDATE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PHYSPERSONSRow this[int index] {
                get {
                    return ((PHYSPERSONSRow)(this.Rows[index]));
                }
            }

            public event PHYSPERSONSRowChangeEventHandler PHYSPERSONSRowChanging;

            public event PHYSPERSONSRowChangeEventHandler PHYSPERSONSRowChanged;

            public event PHYSPERSONSRowChangeEventHandler PHYSPERSONSRowDeleting;

            public event PHYSPERSONSRowChangeEventHandler PHYSPERSONSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddPHYSPERSONSRow(PHYSPERSONSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSONSRow AddPHYSPERSONSRow(global::System.DateTime DATEADD, global::System.DateTime DATEEND, string EMAIL, string FIRSTNAME, long IDORG, string LASTNAME, string MIDDLENAME, string NAME, string NRC, string NUM, string NUMTEL, int SEX, int SPD, int UKR_GROMAD, int WOFEE, int WORKBOOK, int NOTUSED, int SPFU, global::System.DateTime BIRTHDATE) {
                PHYSPERSONSRow rowPHYSPERSONSRow = ((PHYSPERSONSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DATEADD,
                        DATEEND,
                        EMAIL,
                        FIRSTNAME,
                        IDORG,
                        LASTNAME,
                        MIDDLENAME,
                        NAME,
                        NRC,
                        NUM,
                        NUMTEL,
                        SEX,
                        SPD,
                        UKR_GROMAD,
                        WOFEE,
                        WORKBOOK,
                        NOTUSED,
                        SPFU,
                        BIRTHDATE};
                rowPHYSPERSONSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPHYSPERSONSRow);
                return rowPHYSPERSONSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                PHYSPERSONSDataTable cln = ((PHYSPERSONSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PHYSPERSONSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnDATEADD = base.Columns["DATEADD"];
                this.columnDATEEND = base.Columns["DATEEND"];
                this.columnEMAIL = base.Columns["EMAIL"];
                this.columnFIRSTNAME = base.Columns["FIRSTNAME"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnLASTNAME = base.Columns["LASTNAME"];
                this.columnMIDDLENAME = base.Columns["MIDDLENAME"];
                this.columnNAME = base.Columns["NAME"];
                this.columnNRC = base.Columns["NRC"];
                this.columnNUM = base.Columns["NUM"];
                this.columnNUMTEL = base.Columns["NUMTEL"];
                this.columnSEX = base.Columns["SEX"];
                this.columnSPD = base.Columns["SPD"];
                this.columnUKR_GROMAD = base.Columns["UKR_GROMAD"];
                this.columnWOFEE = base.Columns["WOFEE"];
                this.columnWORKBOOK = base.Columns["WORKBOOK"];
                this.columnNOTUSED = base.Columns["NOTUSED"];
                this.columnSPFU = base.Columns["SPFU"];
                this.columnBIRTHDATE = base.Columns["BIRTHDATE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnDATEADD = new global::System.Data.DataColumn("DATEADD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEADD);
                this.columnDATEEND = new global::System.Data.DataColumn("DATEEND", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEEND);
                this.columnEMAIL = new global::System.Data.DataColumn("EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL);
                this.columnFIRSTNAME = new global::System.Data.DataColumn("FIRSTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRSTNAME);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnLASTNAME = new global::System.Data.DataColumn("LASTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTNAME);
                this.columnMIDDLENAME = new global::System.Data.DataColumn("MIDDLENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMIDDLENAME);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnNRC = new global::System.Data.DataColumn("NRC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNRC);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnNUMTEL = new global::System.Data.DataColumn("NUMTEL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMTEL);
                this.columnSEX = new global::System.Data.DataColumn("SEX", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEX);
                this.columnSPD = new global::System.Data.DataColumn("SPD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPD);
                this.columnUKR_GROMAD = new global::System.Data.DataColumn("UKR_GROMAD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUKR_GROMAD);
                this.columnWOFEE = new global::System.Data.DataColumn("WOFEE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWOFEE);
                this.columnWORKBOOK = new global::System.Data.DataColumn("WORKBOOK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWORKBOOK);
                this.columnNOTUSED = new global::System.Data.DataColumn("NOTUSED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTUSED);
                this.columnSPFU = new global::System.Data.DataColumn("SPFU", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPFU);
                this.columnBIRTHDATE = new global::System.Data.DataColumn("BIRTHDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBIRTHDATE);
                // The columns the person's card (PersonEdit) binds and reads by name, as PHYSPERSONS and the server's list
                // with its books' names give them; a new row's code counts down from -1 until the save gives the table's own.
                global::System.Data.DataColumn code = base.Columns.Add("CODE", typeof(long));
                code.AutoIncrement = true;
                code.AutoIncrementSeed = -1;
                code.AutoIncrementStep = -1;
                foreach (string name in new[] { "ADDR", "MOBTEL", "NUMDOC", "SERDOC", "TAXINSPNUM", "VYDDOC", "UNIQEDR", "TAXINSPNAME", "DEPNAME", "DOCNAME" })
                    base.Columns.Add(name, typeof(string));
                foreach (string name in new[] { "DEPID", "DOCCODE" })
                    base.Columns.Add(name, typeof(long));
                foreach (string name in new[] { "USEMOB", "USEEMAIL", "TN" })
                    base.Columns.Add(name, typeof(int));
                base.Columns.Add("DATEDOC", typeof(global::System.DateTime));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSONSRow NewPHYSPERSONSRow() {
                return ((PHYSPERSONSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PHYSPERSONSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(PHYSPERSONSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PHYSPERSONSRowChanged != null)) {
                    this.PHYSPERSONSRowChanged(this, new PHYSPERSONSRowChangeEvent(((PHYSPERSONSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PHYSPERSONSRowChanging != null)) {
                    this.PHYSPERSONSRowChanging(this, new PHYSPERSONSRowChangeEvent(((PHYSPERSONSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PHYSPERSONSRowDeleted != null)) {
                    this.PHYSPERSONSRowDeleted(this, new PHYSPERSONSRowChangeEvent(((PHYSPERSONSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PHYSPERSONSRowDeleting != null)) {
                    this.PHYSPERSONSRowDeleting(this, new PHYSPERSONSRowChangeEvent(((PHYSPERSONSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePHYSPERSONSRow(PHYSPERSONSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PersonDS ds = new PersonDS();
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
                attribute2.FixedValue = "PHYSPERSONSDataTable";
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
        public partial class PHYSPERSONSEXPDataTable : global::System.Data.TypedTableBase<PHYSPERSONSEXPRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDATEBEG;

            private global::System.Data.DataColumn columnDATEEND;

            private global::System.Data.DataColumn columnDT_NAK;

            private global::System.Data.DataColumn columnNUM_NAK;

            private global::System.Data.DataColumn columnPERSCODE;

            private global::System.Data.DataColumn columnPFUEXPCODE;

            private global::System.Data.DataColumn columnPFUNAME;

            private global::System.Data.DataColumn columnPFUNUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSONSEXPDataTable() {
                this.TableName = "PHYSPERSONSEXP";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PHYSPERSONSEXPDataTable(global::System.Data.DataTable table) {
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
            protected PHYSPERSONSEXPDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn DATEENDColumn {
                get {
                    return this.columnDATEEND;
                }
            }

            public global::System.Data.DataColumn DT_NAKColumn {
                get {
                    return this.columnDT_NAK;
                }
            }

            public global::System.Data.DataColumn NUM_NAKColumn {
                get {
                    return this.columnNUM_NAK;
                }
            }

            public global::System.Data.DataColumn PERSCODEColumn {
                get {
                    return this.columnPERSCODE;
                }
            }

            public global::System.Data.DataColumn PFUEXPCODEColumn {
                get {
                    return this.columnPFUEXPCODE;
                }
            }

            public global::System.Data.DataColumn PFUNAMEColumn {
                get {
                    return this.columnPFUNAME;
                }
            }

            public global::System.Data.DataColumn PFUNUMColumn {
                get {
                    return this.columnPFUNUM;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PHYSPERSONSEXPRow this[int index] {
                get {
                    return ((PHYSPERSONSEXPRow)(this.Rows[index]));
                }
            }

            public event PHYSPERSONSEXPRowChangeEventHandler PHYSPERSONSEXPRowChanging;

            public event PHYSPERSONSEXPRowChangeEventHandler PHYSPERSONSEXPRowChanged;

            public event PHYSPERSONSEXPRowChangeEventHandler PHYSPERSONSEXPRowDeleting;

            public event PHYSPERSONSEXPRowChangeEventHandler PHYSPERSONSEXPRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddPHYSPERSONSEXPRow(PHYSPERSONSEXPRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSONSEXPRow AddPHYSPERSONSEXPRow(long CODE, global::System.DateTime DATEBEG, global::System.DateTime DATEEND, global::System.DateTime DT_NAK, string NUM_NAK, long PERSCODE, long PFUEXPCODE, string PFUNAME, string PFUNUM) {
                PHYSPERSONSEXPRow rowPHYSPERSONSEXPRow = ((PHYSPERSONSEXPRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        DATEBEG,
                        DATEEND,
                        DT_NAK,
                        NUM_NAK,
                        PERSCODE,
                        PFUEXPCODE,
                        PFUNAME,
                        PFUNUM};
                rowPHYSPERSONSEXPRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPHYSPERSONSEXPRow);
                return rowPHYSPERSONSEXPRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                PHYSPERSONSEXPDataTable cln = ((PHYSPERSONSEXPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PHYSPERSONSEXPDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnDATEBEG = base.Columns["DATEBEG"];
                this.columnDATEEND = base.Columns["DATEEND"];
                this.columnDT_NAK = base.Columns["DT_NAK"];
                this.columnNUM_NAK = base.Columns["NUM_NAK"];
                this.columnPERSCODE = base.Columns["PERSCODE"];
                this.columnPFUEXPCODE = base.Columns["PFUEXPCODE"];
                this.columnPFUNAME = base.Columns["PFUNAME"];
                this.columnPFUNUM = base.Columns["PFUNUM"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDATEBEG = new global::System.Data.DataColumn("DATEBEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEBEG);
                this.columnDATEEND = new global::System.Data.DataColumn("DATEEND", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEEND);
                this.columnDT_NAK = new global::System.Data.DataColumn("DT_NAK", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDT_NAK);
                this.columnNUM_NAK = new global::System.Data.DataColumn("NUM_NAK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM_NAK);
                this.columnPERSCODE = new global::System.Data.DataColumn("PERSCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERSCODE);
                this.columnPFUEXPCODE = new global::System.Data.DataColumn("PFUEXPCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPFUEXPCODE);
                this.columnPFUNAME = new global::System.Data.DataColumn("PFUNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPFUNAME);
                this.columnPFUNUM = new global::System.Data.DataColumn("PFUNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPFUNUM);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSONSEXPRow NewPHYSPERSONSEXPRow() {
                return ((PHYSPERSONSEXPRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PHYSPERSONSEXPRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(PHYSPERSONSEXPRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PHYSPERSONSEXPRowChanged != null)) {
                    this.PHYSPERSONSEXPRowChanged(this, new PHYSPERSONSEXPRowChangeEvent(((PHYSPERSONSEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PHYSPERSONSEXPRowChanging != null)) {
                    this.PHYSPERSONSEXPRowChanging(this, new PHYSPERSONSEXPRowChangeEvent(((PHYSPERSONSEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PHYSPERSONSEXPRowDeleted != null)) {
                    this.PHYSPERSONSEXPRowDeleted(this, new PHYSPERSONSEXPRowChangeEvent(((PHYSPERSONSEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PHYSPERSONSEXPRowDeleting != null)) {
                    this.PHYSPERSONSEXPRowDeleting(this, new PHYSPERSONSEXPRowChangeEvent(((PHYSPERSONSEXPRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePHYSPERSONSEXPRow(PHYSPERSONSEXPRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PersonDS ds = new PersonDS();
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
                attribute2.FixedValue = "PHYSPERSONSEXPDataTable";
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
        public partial class PHYSPERSONSRow : global::System.Data.DataRow {

            private PHYSPERSONSDataTable tablePHYSPERSONS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PHYSPERSONSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePHYSPERSONS = ((PHYSPERSONSDataTable)(this.Table));
            }

            public global::System.DateTime DATEADD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePHYSPERSONS.DATEADDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEADD\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.DATEADDColumn] = value;
                }
            }

            public global::System.DateTime DATEEND {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePHYSPERSONS.DATEENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEEND\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.DATEENDColumn] = value;
                }
            }

            public string EMAIL {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERSONS.EMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EMAIL\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.EMAILColumn] = value;
                }
            }

            public string FIRSTNAME {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERSONS.FIRSTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRSTNAME\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.FIRSTNAMEColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tablePHYSPERSONS.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.IDORGColumn] = value;
                }
            }

            public string LASTNAME {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERSONS.LASTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LASTNAME\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.LASTNAMEColumn] = value;
                }
            }

            public string MIDDLENAME {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERSONS.MIDDLENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MIDDLENAME\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.MIDDLENAMEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERSONS.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.NAMEColumn] = value;
                }
            }

            public string NRC {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERSONS.NRCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NRC\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.NRCColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERSONS.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.NUMColumn] = value;
                }
            }

            public string NUMTEL {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERSONS.NUMTELColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUMTEL\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.NUMTELColumn] = value;
                }
            }

            public int SEX {
                get {
                    try {
                        return ((int)(this[this.tablePHYSPERSONS.SEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SEX\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.SEXColumn] = value;
                }
            }

            public int SPD {
                get {
                    try {
                        return ((int)(this[this.tablePHYSPERSONS.SPDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SPD\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.SPDColumn] = value;
                }
            }

            public int UKR_GROMAD {
                get {
                    try {
                        return ((int)(this[this.tablePHYSPERSONS.UKR_GROMADColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'UKR_GROMAD\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.UKR_GROMADColumn] = value;
                }
            }

            public int WOFEE {
                get {
                    try {
                        return ((int)(this[this.tablePHYSPERSONS.WOFEEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WOFEE\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.WOFEEColumn] = value;
                }
            }

            public int WORKBOOK {
                get {
                    try {
                        return ((int)(this[this.tablePHYSPERSONS.WORKBOOKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WORKBOOK\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.WORKBOOKColumn] = value;
                }
            }

            public int NOTUSED {
                get {
                    try {
                        return ((int)(this[this.tablePHYSPERSONS.NOTUSEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTUSED\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.NOTUSEDColumn] = value;
                }
            }

            public int SPFU {
                get {
                    try {
                        return ((int)(this[this.tablePHYSPERSONS.SPFUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SPFU\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.SPFUColumn] = value;
                }
            }

            public global::System.DateTime BIRTHDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePHYSPERSONS.BIRTHDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BIRTHDATE\' в таблице \'PHYSPERSONS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONS.BIRTHDATEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEADDNull() {
                return this.IsNull(this.tablePHYSPERSONS.DATEADDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEADDNull() {
                this[this.tablePHYSPERSONS.DATEADDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEENDNull() {
                return this.IsNull(this.tablePHYSPERSONS.DATEENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEENDNull() {
                this[this.tablePHYSPERSONS.DATEENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEMAILNull() {
                return this.IsNull(this.tablePHYSPERSONS.EMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEMAILNull() {
                this[this.tablePHYSPERSONS.EMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRSTNAMENull() {
                return this.IsNull(this.tablePHYSPERSONS.FIRSTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRSTNAMENull() {
                this[this.tablePHYSPERSONS.FIRSTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tablePHYSPERSONS.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tablePHYSPERSONS.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLASTNAMENull() {
                return this.IsNull(this.tablePHYSPERSONS.LASTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLASTNAMENull() {
                this[this.tablePHYSPERSONS.LASTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMIDDLENAMENull() {
                return this.IsNull(this.tablePHYSPERSONS.MIDDLENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMIDDLENAMENull() {
                this[this.tablePHYSPERSONS.MIDDLENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tablePHYSPERSONS.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tablePHYSPERSONS.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNRCNull() {
                return this.IsNull(this.tablePHYSPERSONS.NRCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNRCNull() {
                this[this.tablePHYSPERSONS.NRCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tablePHYSPERSONS.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tablePHYSPERSONS.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMTELNull() {
                return this.IsNull(this.tablePHYSPERSONS.NUMTELColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMTELNull() {
                this[this.tablePHYSPERSONS.NUMTELColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSEXNull() {
                return this.IsNull(this.tablePHYSPERSONS.SEXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSEXNull() {
                this[this.tablePHYSPERSONS.SEXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSPDNull() {
                return this.IsNull(this.tablePHYSPERSONS.SPDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSPDNull() {
                this[this.tablePHYSPERSONS.SPDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUKR_GROMADNull() {
                return this.IsNull(this.tablePHYSPERSONS.UKR_GROMADColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUKR_GROMADNull() {
                this[this.tablePHYSPERSONS.UKR_GROMADColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWOFEENull() {
                return this.IsNull(this.tablePHYSPERSONS.WOFEEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWOFEENull() {
                this[this.tablePHYSPERSONS.WOFEEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWORKBOOKNull() {
                return this.IsNull(this.tablePHYSPERSONS.WORKBOOKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWORKBOOKNull() {
                this[this.tablePHYSPERSONS.WORKBOOKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNOTUSEDNull() {
                return this.IsNull(this.tablePHYSPERSONS.NOTUSEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNOTUSEDNull() {
                this[this.tablePHYSPERSONS.NOTUSEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSPFUNull() {
                return this.IsNull(this.tablePHYSPERSONS.SPFUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSPFUNull() {
                this[this.tablePHYSPERSONS.SPFUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBIRTHDATENull() {
                return this.IsNull(this.tablePHYSPERSONS.BIRTHDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBIRTHDATENull() {
                this[this.tablePHYSPERSONS.BIRTHDATEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PHYSPERSONSEXPRow : global::System.Data.DataRow {

            private PHYSPERSONSEXPDataTable tablePHYSPERSONSEXP;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PHYSPERSONSEXPRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePHYSPERSONSEXP = ((PHYSPERSONSEXPDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tablePHYSPERSONSEXP.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'PHYSPERSONSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONSEXP.CODEColumn] = value;
                }
            }

            public global::System.DateTime DATEBEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePHYSPERSONSEXP.DATEBEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEBEG\' в таблице \'PHYSPERSONSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONSEXP.DATEBEGColumn] = value;
                }
            }

            public global::System.DateTime DATEEND {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePHYSPERSONSEXP.DATEENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEEND\' в таблице \'PHYSPERSONSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONSEXP.DATEENDColumn] = value;
                }
            }

            public global::System.DateTime DT_NAK {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePHYSPERSONSEXP.DT_NAKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DT_NAK\' в таблице \'PHYSPERSONSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONSEXP.DT_NAKColumn] = value;
                }
            }

            public string NUM_NAK {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERSONSEXP.NUM_NAKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM_NAK\' в таблице \'PHYSPERSONSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONSEXP.NUM_NAKColumn] = value;
                }
            }

            public long PERSCODE {
                get {
                    try {
                        return ((long)(this[this.tablePHYSPERSONSEXP.PERSCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PERSCODE\' в таблице \'PHYSPERSONSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONSEXP.PERSCODEColumn] = value;
                }
            }

            public long PFUEXPCODE {
                get {
                    try {
                        return ((long)(this[this.tablePHYSPERSONSEXP.PFUEXPCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUEXPCODE\' в таблице \'PHYSPERSONSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONSEXP.PFUEXPCODEColumn] = value;
                }
            }

            public string PFUNAME {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERSONSEXP.PFUNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUNAME\' в таблице \'PHYSPERSONSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONSEXP.PFUNAMEColumn] = value;
                }
            }

            public string PFUNUM {
                get {
                    try {
                        return ((string)(this[this.tablePHYSPERSONSEXP.PFUNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUNUM\' в таблице \'PHYSPERSONSEXP\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePHYSPERSONSEXP.PFUNUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tablePHYSPERSONSEXP.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tablePHYSPERSONSEXP.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEBEGNull() {
                return this.IsNull(this.tablePHYSPERSONSEXP.DATEBEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEBEGNull() {
                this[this.tablePHYSPERSONSEXP.DATEBEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEENDNull() {
                return this.IsNull(this.tablePHYSPERSONSEXP.DATEENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEENDNull() {
                this[this.tablePHYSPERSONSEXP.DATEENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDT_NAKNull() {
                return this.IsNull(this.tablePHYSPERSONSEXP.DT_NAKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDT_NAKNull() {
                this[this.tablePHYSPERSONSEXP.DT_NAKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUM_NAKNull() {
                return this.IsNull(this.tablePHYSPERSONSEXP.NUM_NAKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUM_NAKNull() {
                this[this.tablePHYSPERSONSEXP.NUM_NAKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPERSCODENull() {
                return this.IsNull(this.tablePHYSPERSONSEXP.PERSCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPERSCODENull() {
                this[this.tablePHYSPERSONSEXP.PERSCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUEXPCODENull() {
                return this.IsNull(this.tablePHYSPERSONSEXP.PFUEXPCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUEXPCODENull() {
                this[this.tablePHYSPERSONSEXP.PFUEXPCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUNAMENull() {
                return this.IsNull(this.tablePHYSPERSONSEXP.PFUNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUNAMENull() {
                this[this.tablePHYSPERSONSEXP.PFUNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUNUMNull() {
                return this.IsNull(this.tablePHYSPERSONSEXP.PFUNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUNUMNull() {
                this[this.tablePHYSPERSONSEXP.PFUNUMColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class PHYSPERSONSRowChangeEvent : global::System.EventArgs {

            private PHYSPERSONSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSONSRowChangeEvent(PHYSPERSONSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PHYSPERSONSRow Row {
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
        public class PHYSPERSONSEXPRowChangeEvent : global::System.EventArgs {

            private PHYSPERSONSEXPRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PHYSPERSONSEXPRowChangeEvent(PHYSPERSONSEXPRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PHYSPERSONSEXPRow Row {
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
