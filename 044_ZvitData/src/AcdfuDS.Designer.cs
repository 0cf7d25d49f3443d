namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("AcdfuDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class AcdfuDS : global::System.Data.DataSet {

        private ACDFU_NOTIFICATION_TRIGGERDataTable tableACDFU_NOTIFICATION_TRIGGER;

        private ACDFU_ORDER_STATDataTable tableACDFU_ORDER_STAT;

        private ACDFU_TRIGGER_TYPEDataTable tableACDFU_TRIGGER_TYPE;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public AcdfuDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected AcdfuDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public ACDFU_NOTIFICATION_TRIGGERDataTable ACDFU_NOTIFICATION_TRIGGER {
            get {
                return this.tableACDFU_NOTIFICATION_TRIGGER;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ACDFU_ORDER_STATDataTable ACDFU_ORDER_STAT {
            get {
                return this.tableACDFU_ORDER_STAT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ACDFU_TRIGGER_TYPEDataTable ACDFU_TRIGGER_TYPE {
            get {
                return this.tableACDFU_TRIGGER_TYPE;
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
            AcdfuDS cln = ((AcdfuDS)(base.Clone()));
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
            if ((ds.Tables["ACDFU_NOTIFICATION_TRIGGER"] != null)) {
                base.Tables.Add(new ACDFU_NOTIFICATION_TRIGGERDataTable(ds.Tables["ACDFU_NOTIFICATION_TRIGGER"]));
            }
            if ((ds.Tables["ACDFU_ORDER_STAT"] != null)) {
                base.Tables.Add(new ACDFU_ORDER_STATDataTable(ds.Tables["ACDFU_ORDER_STAT"]));
            }
            if ((ds.Tables["ACDFU_TRIGGER_TYPE"] != null)) {
                base.Tables.Add(new ACDFU_TRIGGER_TYPEDataTable(ds.Tables["ACDFU_TRIGGER_TYPE"]));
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
            this.tableACDFU_NOTIFICATION_TRIGGER = ((ACDFU_NOTIFICATION_TRIGGERDataTable)(base.Tables["ACDFU_NOTIFICATION_TRIGGER"]));
            if ((initTable == true)) {
                if ((this.tableACDFU_NOTIFICATION_TRIGGER != null)) {
                    this.tableACDFU_NOTIFICATION_TRIGGER.InitVars();
                }
            }
            this.tableACDFU_ORDER_STAT = ((ACDFU_ORDER_STATDataTable)(base.Tables["ACDFU_ORDER_STAT"]));
            if ((initTable == true)) {
                if ((this.tableACDFU_ORDER_STAT != null)) {
                    this.tableACDFU_ORDER_STAT.InitVars();
                }
            }
            this.tableACDFU_TRIGGER_TYPE = ((ACDFU_TRIGGER_TYPEDataTable)(base.Tables["ACDFU_TRIGGER_TYPE"]));
            if ((initTable == true)) {
                if ((this.tableACDFU_TRIGGER_TYPE != null)) {
                    this.tableACDFU_TRIGGER_TYPE.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "AcdfuDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/AcdfuDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableACDFU_NOTIFICATION_TRIGGER = new ACDFU_NOTIFICATION_TRIGGERDataTable();
            base.Tables.Add(this.tableACDFU_NOTIFICATION_TRIGGER);
            this.tableACDFU_ORDER_STAT = new ACDFU_ORDER_STATDataTable();
            base.Tables.Add(this.tableACDFU_ORDER_STAT);
            this.tableACDFU_TRIGGER_TYPE = new ACDFU_TRIGGER_TYPEDataTable();
            base.Tables.Add(this.tableACDFU_TRIGGER_TYPE);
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
            AcdfuDS ds = new AcdfuDS();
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

        public delegate void ACDFU_NOTIFICATION_TRIGGERRowChangeEventHandler(object sender, ACDFU_NOTIFICATION_TRIGGERRowChangeEvent e);

        public delegate void ACDFU_ORDER_STATRowChangeEventHandler(object sender, ACDFU_ORDER_STATRowChangeEvent e);

        public delegate void ACDFU_TRIGGER_TYPERowChangeEventHandler(object sender, ACDFU_TRIGGER_TYPERowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ACDFU_NOTIFICATION_TRIGGERDataTable : global::System.Data.TypedTableBase<ACDFU_NOTIFICATION_TRIGGERRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnDESCRIPTION;

            private global::System.Data.DataColumn columnTRIGGER_TYPE;

            private global::System.Data.DataColumn columnBEGIN_YEAR;

            private global::System.Data.DataColumn columnBEGIN_MONTH;

            private global::System.Data.DataColumn columnBEGIN_DAY;

            private global::System.Data.DataColumn columnINTERVAL_MINUTES;

            private global::System.Data.DataColumn columnDURATION_MINUTES;

            private global::System.Data.DataColumn columnTERMINATE_AT_DURATION_END;

            private global::System.Data.DataColumn columnDISABLED;

            private global::System.Data.DataColumn columnEND_YEAR;

            private global::System.Data.DataColumn columnEND_MONTH;

            private global::System.Data.DataColumn columnEND_DAY;

            private global::System.Data.DataColumn columnSTART_HOUR;

            private global::System.Data.DataColumn columnSTART_MINUTE;

            private global::System.Data.DataColumn columnDAYS_INTERVAL;

            private global::System.Data.DataColumn columnWEEKS_INTERVAL;

            private global::System.Data.DataColumn columnDAYS_OF_THE_WEEK;

            private global::System.Data.DataColumn columnWEEK_DAYS_OF_THE_WEEK;

            private global::System.Data.DataColumn columnMONTH_DAYS_OF_THE_WEEK;

            private global::System.Data.DataColumn columnMONTH_OF_THE_YEAR;

            private global::System.Data.DataColumn columnDAYS_MONTH_OF_THE_YEAR;

            private global::System.Data.DataColumn columnACTION_YEAR;

            private global::System.Data.DataColumn columnACTION_MONTH;

            private global::System.Data.DataColumn columnACTION_DAY;

            private global::System.Data.DataColumn columnACTION_HOUR;

            private global::System.Data.DataColumn columnACTION_MINUTE;

            private global::System.Data.DataColumn columnACTION_RELATIVE_INTERVAL;

            private global::System.Data.DataColumn columnACTION_STARTUP_TYPE;

            private global::System.Data.DataColumn columnACTION_STARTUP_INTERVAL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_NOTIFICATION_TRIGGERDataTable() {
                this.TableName = "ACDFU_NOTIFICATION_TRIGGER";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ACDFU_NOTIFICATION_TRIGGERDataTable(global::System.Data.DataTable table) {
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
            protected ACDFU_NOTIFICATION_TRIGGERDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public global::System.Data.DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
                }
            }

            public global::System.Data.DataColumn TRIGGER_TYPEColumn {
                get {
                    return this.columnTRIGGER_TYPE;
                }
            }

            public global::System.Data.DataColumn BEGIN_YEARColumn {
                get {
                    return this.columnBEGIN_YEAR;
                }
            }

            public global::System.Data.DataColumn BEGIN_MONTHColumn {
                get {
                    return this.columnBEGIN_MONTH;
                }
            }

            public global::System.Data.DataColumn BEGIN_DAYColumn {
                get {
                    return this.columnBEGIN_DAY;
                }
            }

            public global::System.Data.DataColumn INTERVAL_MINUTESColumn {
                get {
                    return this.columnINTERVAL_MINUTES;
                }
            }

            public global::System.Data.DataColumn DURATION_MINUTESColumn {
                get {
                    return this.columnDURATION_MINUTES;
                }
            }

            public global::System.Data.DataColumn TERMINATE_AT_DURATION_ENDColumn {
                get {
                    return this.columnTERMINATE_AT_DURATION_END;
                }
            }

            public global::System.Data.DataColumn DISABLEDColumn {
                get {
                    return this.columnDISABLED;
                }
            }

            public global::System.Data.DataColumn END_YEARColumn {
                get {
                    return this.columnEND_YEAR;
                }
            }

            public global::System.Data.DataColumn END_MONTHColumn {
                get {
                    return this.columnEND_MONTH;
                }
            }

            public global::System.Data.DataColumn END_DAYColumn {
                get {
                    return this.columnEND_DAY;
                }
            }

            public global::System.Data.DataColumn START_HOURColumn {
                get {
                    return this.columnSTART_HOUR;
                }
            }

            public global::System.Data.DataColumn START_MINUTEColumn {
                get {
                    return this.columnSTART_MINUTE;
                }
            }

            public global::System.Data.DataColumn DAYS_INTERVALColumn {
                get {
                    return this.columnDAYS_INTERVAL;
                }
            }

            public global::System.Data.DataColumn WEEKS_INTERVALColumn {
                get {
                    return this.columnWEEKS_INTERVAL;
                }
            }

            public global::System.Data.DataColumn DAYS_OF_THE_WEEKColumn {
                get {
                    return this.columnDAYS_OF_THE_WEEK;
                }
            }

            public global::System.Data.DataColumn WEEK_DAYS_OF_THE_WEEKColumn {
                get {
                    return this.columnWEEK_DAYS_OF_THE_WEEK;
                }
            }

            public global::System.Data.DataColumn MONTH_DAYS_OF_THE_WEEKColumn {
                get {
                    return this.columnMONTH_DAYS_OF_THE_WEEK;
                }
            }

            public global::System.Data.DataColumn MONTH_OF_THE_YEARColumn {
                get {
                    return this.columnMONTH_OF_THE_YEAR;
                }
            }

            public global::System.Data.DataColumn DAYS_MONTH_OF_THE_YEARColumn {
                get {
                    return this.columnDAYS_MONTH_OF_THE_YEAR;
                }
            }

            public global::System.Data.DataColumn ACTION_YEARColumn {
                get {
                    return this.columnACTION_YEAR;
                }
            }

            public global::System.Data.DataColumn ACTION_MONTHColumn {
                get {
                    return this.columnACTION_MONTH;
                }
            }

            public global::System.Data.DataColumn ACTION_DAYColumn {
                get {
                    return this.columnACTION_DAY;
                }
            }

            public global::System.Data.DataColumn ACTION_HOURColumn {
                get {
                    return this.columnACTION_HOUR;
                }
            }

            public global::System.Data.DataColumn ACTION_MINUTEColumn {
                get {
                    return this.columnACTION_MINUTE;
                }
            }

            public global::System.Data.DataColumn ACTION_RELATIVE_INTERVALColumn {
                get {
                    return this.columnACTION_RELATIVE_INTERVAL;
                }
            }

            public global::System.Data.DataColumn ACTION_STARTUP_TYPEColumn {
                get {
                    return this.columnACTION_STARTUP_TYPE;
                }
            }

            public global::System.Data.DataColumn ACTION_STARTUP_INTERVALColumn {
                get {
                    return this.columnACTION_STARTUP_INTERVAL;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ACDFU_NOTIFICATION_TRIGGERRow this[int index] {
                get {
                    return ((ACDFU_NOTIFICATION_TRIGGERRow)(this.Rows[index]));
                }
            }

            public event ACDFU_NOTIFICATION_TRIGGERRowChangeEventHandler ACDFU_NOTIFICATION_TRIGGERRowChanging;

            public event ACDFU_NOTIFICATION_TRIGGERRowChangeEventHandler ACDFU_NOTIFICATION_TRIGGERRowChanged;

            public event ACDFU_NOTIFICATION_TRIGGERRowChangeEventHandler ACDFU_NOTIFICATION_TRIGGERRowDeleting;

            public event ACDFU_NOTIFICATION_TRIGGERRowChangeEventHandler ACDFU_NOTIFICATION_TRIGGERRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddACDFU_NOTIFICATION_TRIGGERRow(ACDFU_NOTIFICATION_TRIGGERRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_NOTIFICATION_TRIGGERRow AddACDFU_NOTIFICATION_TRIGGERRow(int CODE, string NAME, string DESCRIPTION, int TRIGGER_TYPE, int BEGIN_YEAR, int BEGIN_MONTH, int BEGIN_DAY, int INTERVAL_MINUTES, int DURATION_MINUTES, int TERMINATE_AT_DURATION_END, int DISABLED, int END_YEAR, int END_MONTH, int END_DAY, int START_HOUR, int START_MINUTE, int DAYS_INTERVAL, int WEEKS_INTERVAL, int DAYS_OF_THE_WEEK, int WEEK_DAYS_OF_THE_WEEK, int MONTH_DAYS_OF_THE_WEEK, int MONTH_OF_THE_YEAR, int DAYS_MONTH_OF_THE_YEAR, int ACTION_YEAR, int ACTION_MONTH, int ACTION_DAY, int ACTION_HOUR, int ACTION_MINUTE, int ACTION_RELATIVE_INTERVAL, int ACTION_STARTUP_TYPE, int ACTION_STARTUP_INTERVAL) {
                ACDFU_NOTIFICATION_TRIGGERRow rowACDFU_NOTIFICATION_TRIGGERRow = ((ACDFU_NOTIFICATION_TRIGGERRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        NAME,
                        DESCRIPTION,
                        TRIGGER_TYPE,
                        BEGIN_YEAR,
                        BEGIN_MONTH,
                        BEGIN_DAY,
                        INTERVAL_MINUTES,
                        DURATION_MINUTES,
                        TERMINATE_AT_DURATION_END,
                        DISABLED,
                        END_YEAR,
                        END_MONTH,
                        END_DAY,
                        START_HOUR,
                        START_MINUTE,
                        DAYS_INTERVAL,
                        WEEKS_INTERVAL,
                        DAYS_OF_THE_WEEK,
                        WEEK_DAYS_OF_THE_WEEK,
                        MONTH_DAYS_OF_THE_WEEK,
                        MONTH_OF_THE_YEAR,
                        DAYS_MONTH_OF_THE_YEAR,
                        ACTION_YEAR,
                        ACTION_MONTH,
                        ACTION_DAY,
                        ACTION_HOUR,
                        ACTION_MINUTE,
                        ACTION_RELATIVE_INTERVAL,
                        ACTION_STARTUP_TYPE,
                        ACTION_STARTUP_INTERVAL};
                rowACDFU_NOTIFICATION_TRIGGERRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACDFU_NOTIFICATION_TRIGGERRow);
                return rowACDFU_NOTIFICATION_TRIGGERRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_NOTIFICATION_TRIGGERRow FindByCODE(int CODE) {
                return ((ACDFU_NOTIFICATION_TRIGGERRow)(this.Rows.Find(new object[] {
                            CODE})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ACDFU_NOTIFICATION_TRIGGERDataTable cln = ((ACDFU_NOTIFICATION_TRIGGERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACDFU_NOTIFICATION_TRIGGERDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnNAME = base.Columns["NAME"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
                this.columnTRIGGER_TYPE = base.Columns["TRIGGER_TYPE"];
                this.columnBEGIN_YEAR = base.Columns["BEGIN_YEAR"];
                this.columnBEGIN_MONTH = base.Columns["BEGIN_MONTH"];
                this.columnBEGIN_DAY = base.Columns["BEGIN_DAY"];
                this.columnINTERVAL_MINUTES = base.Columns["INTERVAL_MINUTES"];
                this.columnDURATION_MINUTES = base.Columns["DURATION_MINUTES"];
                this.columnTERMINATE_AT_DURATION_END = base.Columns["TERMINATE_AT_DURATION_END"];
                this.columnDISABLED = base.Columns["DISABLED"];
                this.columnEND_YEAR = base.Columns["END_YEAR"];
                this.columnEND_MONTH = base.Columns["END_MONTH"];
                this.columnEND_DAY = base.Columns["END_DAY"];
                this.columnSTART_HOUR = base.Columns["START_HOUR"];
                this.columnSTART_MINUTE = base.Columns["START_MINUTE"];
                this.columnDAYS_INTERVAL = base.Columns["DAYS_INTERVAL"];
                this.columnWEEKS_INTERVAL = base.Columns["WEEKS_INTERVAL"];
                this.columnDAYS_OF_THE_WEEK = base.Columns["DAYS_OF_THE_WEEK"];
                this.columnWEEK_DAYS_OF_THE_WEEK = base.Columns["WEEK_DAYS_OF_THE_WEEK"];
                this.columnMONTH_DAYS_OF_THE_WEEK = base.Columns["MONTH_DAYS_OF_THE_WEEK"];
                this.columnMONTH_OF_THE_YEAR = base.Columns["MONTH_OF_THE_YEAR"];
                this.columnDAYS_MONTH_OF_THE_YEAR = base.Columns["DAYS_MONTH_OF_THE_YEAR"];
                this.columnACTION_YEAR = base.Columns["ACTION_YEAR"];
                this.columnACTION_MONTH = base.Columns["ACTION_MONTH"];
                this.columnACTION_DAY = base.Columns["ACTION_DAY"];
                this.columnACTION_HOUR = base.Columns["ACTION_HOUR"];
                this.columnACTION_MINUTE = base.Columns["ACTION_MINUTE"];
                this.columnACTION_RELATIVE_INTERVAL = base.Columns["ACTION_RELATIVE_INTERVAL"];
                this.columnACTION_STARTUP_TYPE = base.Columns["ACTION_STARTUP_TYPE"];
                this.columnACTION_STARTUP_INTERVAL = base.Columns["ACTION_STARTUP_INTERVAL"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnDESCRIPTION = new global::System.Data.DataColumn("DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
                this.columnTRIGGER_TYPE = new global::System.Data.DataColumn("TRIGGER_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRIGGER_TYPE);
                this.columnBEGIN_YEAR = new global::System.Data.DataColumn("BEGIN_YEAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBEGIN_YEAR);
                this.columnBEGIN_MONTH = new global::System.Data.DataColumn("BEGIN_MONTH", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBEGIN_MONTH);
                this.columnBEGIN_DAY = new global::System.Data.DataColumn("BEGIN_DAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBEGIN_DAY);
                this.columnINTERVAL_MINUTES = new global::System.Data.DataColumn("INTERVAL_MINUTES", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINTERVAL_MINUTES);
                this.columnDURATION_MINUTES = new global::System.Data.DataColumn("DURATION_MINUTES", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDURATION_MINUTES);
                this.columnTERMINATE_AT_DURATION_END = new global::System.Data.DataColumn("TERMINATE_AT_DURATION_END", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTERMINATE_AT_DURATION_END);
                this.columnDISABLED = new global::System.Data.DataColumn("DISABLED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISABLED);
                this.columnEND_YEAR = new global::System.Data.DataColumn("END_YEAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEND_YEAR);
                this.columnEND_MONTH = new global::System.Data.DataColumn("END_MONTH", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEND_MONTH);
                this.columnEND_DAY = new global::System.Data.DataColumn("END_DAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEND_DAY);
                this.columnSTART_HOUR = new global::System.Data.DataColumn("START_HOUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTART_HOUR);
                this.columnSTART_MINUTE = new global::System.Data.DataColumn("START_MINUTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTART_MINUTE);
                this.columnDAYS_INTERVAL = new global::System.Data.DataColumn("DAYS_INTERVAL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS_INTERVAL);
                this.columnWEEKS_INTERVAL = new global::System.Data.DataColumn("WEEKS_INTERVAL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWEEKS_INTERVAL);
                this.columnDAYS_OF_THE_WEEK = new global::System.Data.DataColumn("DAYS_OF_THE_WEEK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS_OF_THE_WEEK);
                this.columnWEEK_DAYS_OF_THE_WEEK = new global::System.Data.DataColumn("WEEK_DAYS_OF_THE_WEEK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWEEK_DAYS_OF_THE_WEEK);
                this.columnMONTH_DAYS_OF_THE_WEEK = new global::System.Data.DataColumn("MONTH_DAYS_OF_THE_WEEK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMONTH_DAYS_OF_THE_WEEK);
                this.columnMONTH_OF_THE_YEAR = new global::System.Data.DataColumn("MONTH_OF_THE_YEAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMONTH_OF_THE_YEAR);
                this.columnDAYS_MONTH_OF_THE_YEAR = new global::System.Data.DataColumn("DAYS_MONTH_OF_THE_YEAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYS_MONTH_OF_THE_YEAR);
                this.columnACTION_YEAR = new global::System.Data.DataColumn("ACTION_YEAR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTION_YEAR);
                this.columnACTION_MONTH = new global::System.Data.DataColumn("ACTION_MONTH", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTION_MONTH);
                this.columnACTION_DAY = new global::System.Data.DataColumn("ACTION_DAY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTION_DAY);
                this.columnACTION_HOUR = new global::System.Data.DataColumn("ACTION_HOUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTION_HOUR);
                this.columnACTION_MINUTE = new global::System.Data.DataColumn("ACTION_MINUTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTION_MINUTE);
                this.columnACTION_RELATIVE_INTERVAL = new global::System.Data.DataColumn("ACTION_RELATIVE_INTERVAL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTION_RELATIVE_INTERVAL);
                this.columnACTION_STARTUP_TYPE = new global::System.Data.DataColumn("ACTION_STARTUP_TYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTION_STARTUP_TYPE);
                this.columnACTION_STARTUP_INTERVAL = new global::System.Data.DataColumn("ACTION_STARTUP_INTERVAL", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACTION_STARTUP_INTERVAL);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCODE}, true));
                this.columnCODE.AllowDBNull = false;
                this.columnCODE.Unique = true;
                this.columnCODE.DefaultValue = ((int)(0));
                this.columnNAME.DefaultValue = ((string)(""));
                this.columnDESCRIPTION.DefaultValue = ((string)(""));
                this.columnTRIGGER_TYPE.DefaultValue = ((int)(0));
                this.columnBEGIN_YEAR.DefaultValue = ((int)(0));
                this.columnBEGIN_MONTH.DefaultValue = ((int)(0));
                this.columnBEGIN_DAY.DefaultValue = ((int)(0));
                this.columnINTERVAL_MINUTES.DefaultValue = ((int)(0));
                this.columnDURATION_MINUTES.DefaultValue = ((int)(0));
                this.columnTERMINATE_AT_DURATION_END.DefaultValue = ((int)(0));
                this.columnDISABLED.DefaultValue = ((int)(0));
                this.columnEND_YEAR.DefaultValue = ((int)(0));
                this.columnEND_MONTH.DefaultValue = ((int)(0));
                this.columnEND_DAY.DefaultValue = ((int)(0));
                this.columnSTART_HOUR.DefaultValue = ((int)(0));
                this.columnSTART_MINUTE.DefaultValue = ((int)(0));
                this.columnDAYS_INTERVAL.DefaultValue = ((int)(0));
                this.columnWEEKS_INTERVAL.DefaultValue = ((int)(0));
                this.columnDAYS_OF_THE_WEEK.DefaultValue = ((int)(0));
                this.columnWEEK_DAYS_OF_THE_WEEK.DefaultValue = ((int)(0));
                this.columnMONTH_DAYS_OF_THE_WEEK.DefaultValue = ((int)(0));
                this.columnMONTH_OF_THE_YEAR.DefaultValue = ((int)(0));
                this.columnDAYS_MONTH_OF_THE_YEAR.DefaultValue = ((int)(0));
                this.columnACTION_YEAR.DefaultValue = ((int)(0));
                this.columnACTION_MONTH.DefaultValue = ((int)(0));
                this.columnACTION_DAY.DefaultValue = ((int)(0));
                this.columnACTION_HOUR.DefaultValue = ((int)(0));
                this.columnACTION_MINUTE.DefaultValue = ((int)(0));
                this.columnACTION_RELATIVE_INTERVAL.DefaultValue = ((int)(0));
                this.columnACTION_STARTUP_TYPE.DefaultValue = ((int)(0));
                this.columnACTION_STARTUP_INTERVAL.DefaultValue = ((int)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_NOTIFICATION_TRIGGERRow NewACDFU_NOTIFICATION_TRIGGERRow() {
                return ((ACDFU_NOTIFICATION_TRIGGERRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACDFU_NOTIFICATION_TRIGGERRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ACDFU_NOTIFICATION_TRIGGERRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ACDFU_NOTIFICATION_TRIGGERRowChanged != null)) {
                    this.ACDFU_NOTIFICATION_TRIGGERRowChanged(this, new ACDFU_NOTIFICATION_TRIGGERRowChangeEvent(((ACDFU_NOTIFICATION_TRIGGERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ACDFU_NOTIFICATION_TRIGGERRowChanging != null)) {
                    this.ACDFU_NOTIFICATION_TRIGGERRowChanging(this, new ACDFU_NOTIFICATION_TRIGGERRowChangeEvent(((ACDFU_NOTIFICATION_TRIGGERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ACDFU_NOTIFICATION_TRIGGERRowDeleted != null)) {
                    this.ACDFU_NOTIFICATION_TRIGGERRowDeleted(this, new ACDFU_NOTIFICATION_TRIGGERRowChangeEvent(((ACDFU_NOTIFICATION_TRIGGERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ACDFU_NOTIFICATION_TRIGGERRowDeleting != null)) {
                    this.ACDFU_NOTIFICATION_TRIGGERRowDeleting(this, new ACDFU_NOTIFICATION_TRIGGERRowChangeEvent(((ACDFU_NOTIFICATION_TRIGGERRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveACDFU_NOTIFICATION_TRIGGERRow(ACDFU_NOTIFICATION_TRIGGERRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                AcdfuDS ds = new AcdfuDS();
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
                attribute2.FixedValue = "ACDFU_NOTIFICATION_TRIGGERDataTable";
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
        public partial class ACDFU_ORDER_STATDataTable : global::System.Data.TypedTableBase<ACDFU_ORDER_STATRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_ORDER_STATDataTable() {
                this.TableName = "ACDFU_ORDER_STAT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ACDFU_ORDER_STATDataTable(global::System.Data.DataTable table) {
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
            protected ACDFU_ORDER_STATDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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

            public ACDFU_ORDER_STATRow this[int index] {
                get {
                    return ((ACDFU_ORDER_STATRow)(this.Rows[index]));
                }
            }

            public event ACDFU_ORDER_STATRowChangeEventHandler ACDFU_ORDER_STATRowChanging;

            public event ACDFU_ORDER_STATRowChangeEventHandler ACDFU_ORDER_STATRowChanged;

            public event ACDFU_ORDER_STATRowChangeEventHandler ACDFU_ORDER_STATRowDeleting;

            public event ACDFU_ORDER_STATRowChangeEventHandler ACDFU_ORDER_STATRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddACDFU_ORDER_STATRow(ACDFU_ORDER_STATRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_ORDER_STATRow AddACDFU_ORDER_STATRow(long CODE, long NUM, string NAME) {
                ACDFU_ORDER_STATRow rowACDFU_ORDER_STATRow = ((ACDFU_ORDER_STATRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        NUM,
                        NAME};
                rowACDFU_ORDER_STATRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACDFU_ORDER_STATRow);
                return rowACDFU_ORDER_STATRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ACDFU_ORDER_STATDataTable cln = ((ACDFU_ORDER_STATDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACDFU_ORDER_STATDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnNUM = base.Columns["NUM"];
                this.columnNAME = base.Columns["NAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_ORDER_STATRow NewACDFU_ORDER_STATRow() {
                return ((ACDFU_ORDER_STATRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACDFU_ORDER_STATRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ACDFU_ORDER_STATRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ACDFU_ORDER_STATRowChanged != null)) {
                    this.ACDFU_ORDER_STATRowChanged(this, new ACDFU_ORDER_STATRowChangeEvent(((ACDFU_ORDER_STATRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ACDFU_ORDER_STATRowChanging != null)) {
                    this.ACDFU_ORDER_STATRowChanging(this, new ACDFU_ORDER_STATRowChangeEvent(((ACDFU_ORDER_STATRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ACDFU_ORDER_STATRowDeleted != null)) {
                    this.ACDFU_ORDER_STATRowDeleted(this, new ACDFU_ORDER_STATRowChangeEvent(((ACDFU_ORDER_STATRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ACDFU_ORDER_STATRowDeleting != null)) {
                    this.ACDFU_ORDER_STATRowDeleting(this, new ACDFU_ORDER_STATRowChangeEvent(((ACDFU_ORDER_STATRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveACDFU_ORDER_STATRow(ACDFU_ORDER_STATRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                AcdfuDS ds = new AcdfuDS();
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
                attribute2.FixedValue = "ACDFU_ORDER_STATDataTable";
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
        public partial class ACDFU_TRIGGER_TYPEDataTable : global::System.Data.TypedTableBase<ACDFU_TRIGGER_TYPERow> {

            private global::System.Data.DataColumn columncode;

            private global::System.Data.DataColumn columnnum;

            private global::System.Data.DataColumn columnname;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_TRIGGER_TYPEDataTable() {
                this.TableName = "ACDFU_TRIGGER_TYPE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ACDFU_TRIGGER_TYPEDataTable(global::System.Data.DataTable table) {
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
            protected ACDFU_TRIGGER_TYPEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn codeColumn {
                get {
                    return this.columncode;
                }
            }

            public global::System.Data.DataColumn numColumn {
                get {
                    return this.columnnum;
                }
            }

            public global::System.Data.DataColumn nameColumn {
                get {
                    return this.columnname;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ACDFU_TRIGGER_TYPERow this[int index] {
                get {
                    return ((ACDFU_TRIGGER_TYPERow)(this.Rows[index]));
                }
            }

            public event ACDFU_TRIGGER_TYPERowChangeEventHandler ACDFU_TRIGGER_TYPERowChanging;

            public event ACDFU_TRIGGER_TYPERowChangeEventHandler ACDFU_TRIGGER_TYPERowChanged;

            public event ACDFU_TRIGGER_TYPERowChangeEventHandler ACDFU_TRIGGER_TYPERowDeleting;

            public event ACDFU_TRIGGER_TYPERowChangeEventHandler ACDFU_TRIGGER_TYPERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddACDFU_TRIGGER_TYPERow(ACDFU_TRIGGER_TYPERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_TRIGGER_TYPERow AddACDFU_TRIGGER_TYPERow(long code, string num, string name) {
                ACDFU_TRIGGER_TYPERow rowACDFU_TRIGGER_TYPERow = ((ACDFU_TRIGGER_TYPERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        code,
                        num,
                        name};
                rowACDFU_TRIGGER_TYPERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowACDFU_TRIGGER_TYPERow);
                return rowACDFU_TRIGGER_TYPERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ACDFU_TRIGGER_TYPEDataTable cln = ((ACDFU_TRIGGER_TYPEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ACDFU_TRIGGER_TYPEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columncode = base.Columns["code"];
                this.columnnum = base.Columns["num"];
                this.columnname = base.Columns["name"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columncode = new global::System.Data.DataColumn("code", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncode);
                this.columnnum = new global::System.Data.DataColumn("num", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnnum);
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_TRIGGER_TYPERow NewACDFU_TRIGGER_TYPERow() {
                return ((ACDFU_TRIGGER_TYPERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ACDFU_TRIGGER_TYPERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ACDFU_TRIGGER_TYPERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ACDFU_TRIGGER_TYPERowChanged != null)) {
                    this.ACDFU_TRIGGER_TYPERowChanged(this, new ACDFU_TRIGGER_TYPERowChangeEvent(((ACDFU_TRIGGER_TYPERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ACDFU_TRIGGER_TYPERowChanging != null)) {
                    this.ACDFU_TRIGGER_TYPERowChanging(this, new ACDFU_TRIGGER_TYPERowChangeEvent(((ACDFU_TRIGGER_TYPERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ACDFU_TRIGGER_TYPERowDeleted != null)) {
                    this.ACDFU_TRIGGER_TYPERowDeleted(this, new ACDFU_TRIGGER_TYPERowChangeEvent(((ACDFU_TRIGGER_TYPERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ACDFU_TRIGGER_TYPERowDeleting != null)) {
                    this.ACDFU_TRIGGER_TYPERowDeleting(this, new ACDFU_TRIGGER_TYPERowChangeEvent(((ACDFU_TRIGGER_TYPERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveACDFU_TRIGGER_TYPERow(ACDFU_TRIGGER_TYPERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                AcdfuDS ds = new AcdfuDS();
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
                attribute2.FixedValue = "ACDFU_TRIGGER_TYPEDataTable";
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
        public partial class ACDFU_NOTIFICATION_TRIGGERRow : global::System.Data.DataRow {

            private ACDFU_NOTIFICATION_TRIGGERDataTable tableACDFU_NOTIFICATION_TRIGGER;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ACDFU_NOTIFICATION_TRIGGERRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACDFU_NOTIFICATION_TRIGGER = ((ACDFU_NOTIFICATION_TRIGGERDataTable)(this.Table));
            }

            public int CODE {
                get {
                    return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.CODEColumn]));
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.CODEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableACDFU_NOTIFICATION_TRIGGER.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.NAMEColumn] = value;
                }
            }

            public string DESCRIPTION {
                get {
                    try {
                        return ((string)(this[this.tableACDFU_NOTIFICATION_TRIGGER.DESCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DESCRIPTION\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.DESCRIPTIONColumn] = value;
                }
            }

            public int TRIGGER_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.TRIGGER_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TRIGGER_TYPE\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.TRIGGER_TYPEColumn] = value;
                }
            }

            public int BEGIN_YEAR {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_YEARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BEGIN_YEAR\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_YEARColumn] = value;
                }
            }

            public int BEGIN_MONTH {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_MONTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BEGIN_MONTH\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_MONTHColumn] = value;
                }
            }

            public int BEGIN_DAY {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_DAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BEGIN_DAY\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_DAYColumn] = value;
                }
            }

            public int INTERVAL_MINUTES {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.INTERVAL_MINUTESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INTERVAL_MINUTES\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.INTERVAL_MINUTESColumn] = value;
                }
            }

            public int DURATION_MINUTES {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.DURATION_MINUTESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DURATION_MINUTES\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.DURATION_MINUTESColumn] = value;
                }
            }

            public int TERMINATE_AT_DURATION_END {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.TERMINATE_AT_DURATION_ENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TERMINATE_AT_DURATION_END\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.TERMINATE_AT_DURATION_ENDColumn] = value;
                }
            }

            public int DISABLED {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.DISABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DISABLED\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.DISABLEDColumn] = value;
                }
            }

            public int END_YEAR {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.END_YEARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'END_YEAR\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.END_YEARColumn] = value;
                }
            }

            public int END_MONTH {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.END_MONTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'END_MONTH\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.END_MONTHColumn] = value;
                }
            }

            public int END_DAY {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.END_DAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'END_DAY\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.END_DAYColumn] = value;
                }
            }

            public int START_HOUR {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.START_HOURColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'START_HOUR\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.START_HOURColumn] = value;
                }
            }

            public int START_MINUTE {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.START_MINUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'START_MINUTE\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.START_MINUTEColumn] = value;
                }
            }

            public int DAYS_INTERVAL {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_INTERVALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS_INTERVAL\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_INTERVALColumn] = value;
                }
            }

            public int WEEKS_INTERVAL {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.WEEKS_INTERVALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WEEKS_INTERVAL\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.WEEKS_INTERVALColumn] = value;
                }
            }

            public int DAYS_OF_THE_WEEK {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_OF_THE_WEEKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS_OF_THE_WEEK\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_OF_THE_WEEKColumn] = value;
                }
            }

            public int WEEK_DAYS_OF_THE_WEEK {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.WEEK_DAYS_OF_THE_WEEKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WEEK_DAYS_OF_THE_WEEK\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.WEEK_DAYS_OF_THE_WEEKColumn] = value;
                }
            }

            public int MONTH_DAYS_OF_THE_WEEK {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.MONTH_DAYS_OF_THE_WEEKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MONTH_DAYS_OF_THE_WEEK\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.MONTH_DAYS_OF_THE_WEEKColumn] = value;
                }
            }

            public int MONTH_OF_THE_YEAR {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.MONTH_OF_THE_YEARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MONTH_OF_THE_YEAR\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.MONTH_OF_THE_YEARColumn] = value;
                }
            }

            public int DAYS_MONTH_OF_THE_YEAR {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_MONTH_OF_THE_YEARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DAYS_MONTH_OF_THE_YEAR\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_MONTH_OF_THE_YEARColumn] = value;
                }
            }

            public int ACTION_YEAR {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_YEARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTION_YEAR\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_YEARColumn] = value;
                }
            }

            public int ACTION_MONTH {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_MONTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTION_MONTH\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_MONTHColumn] = value;
                }
            }

            public int ACTION_DAY {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_DAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTION_DAY\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_DAYColumn] = value;
                }
            }

            public int ACTION_HOUR {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_HOURColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTION_HOUR\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_HOURColumn] = value;
                }
            }

            public int ACTION_MINUTE {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_MINUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTION_MINUTE\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_MINUTEColumn] = value;
                }
            }

            public int ACTION_RELATIVE_INTERVAL {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_RELATIVE_INTERVALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTION_RELATIVE_INTERVAL\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_RELATIVE_INTERVALColumn] = value;
                }
            }

            public int ACTION_STARTUP_TYPE {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_STARTUP_TYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTION_STARTUP_TYPE\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_STARTUP_TYPEColumn] = value;
                }
            }

            public int ACTION_STARTUP_INTERVAL {
                get {
                    try {
                        return ((int)(this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_STARTUP_INTERVALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTION_STARTUP_INTERVAL\' в таблице \'ACDFU_NOTIFICATION_TRIGGER\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_STARTUP_INTERVALColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDESCRIPTIONNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.DESCRIPTIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDESCRIPTIONNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.DESCRIPTIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTRIGGER_TYPENull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.TRIGGER_TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTRIGGER_TYPENull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.TRIGGER_TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBEGIN_YEARNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_YEARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBEGIN_YEARNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_YEARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBEGIN_MONTHNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_MONTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBEGIN_MONTHNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_MONTHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBEGIN_DAYNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_DAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBEGIN_DAYNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.BEGIN_DAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINTERVAL_MINUTESNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.INTERVAL_MINUTESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINTERVAL_MINUTESNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.INTERVAL_MINUTESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDURATION_MINUTESNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.DURATION_MINUTESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDURATION_MINUTESNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.DURATION_MINUTESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTERMINATE_AT_DURATION_ENDNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.TERMINATE_AT_DURATION_ENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTERMINATE_AT_DURATION_ENDNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.TERMINATE_AT_DURATION_ENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDISABLEDNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.DISABLEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDISABLEDNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.DISABLEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEND_YEARNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.END_YEARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEND_YEARNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.END_YEARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEND_MONTHNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.END_MONTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEND_MONTHNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.END_MONTHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEND_DAYNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.END_DAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEND_DAYNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.END_DAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTART_HOURNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.START_HOURColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTART_HOURNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.START_HOURColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTART_MINUTENull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.START_MINUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTART_MINUTENull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.START_MINUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYS_INTERVALNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_INTERVALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYS_INTERVALNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_INTERVALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWEEKS_INTERVALNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.WEEKS_INTERVALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWEEKS_INTERVALNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.WEEKS_INTERVALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYS_OF_THE_WEEKNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_OF_THE_WEEKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYS_OF_THE_WEEKNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_OF_THE_WEEKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWEEK_DAYS_OF_THE_WEEKNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.WEEK_DAYS_OF_THE_WEEKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWEEK_DAYS_OF_THE_WEEKNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.WEEK_DAYS_OF_THE_WEEKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMONTH_DAYS_OF_THE_WEEKNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.MONTH_DAYS_OF_THE_WEEKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMONTH_DAYS_OF_THE_WEEKNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.MONTH_DAYS_OF_THE_WEEKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMONTH_OF_THE_YEARNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.MONTH_OF_THE_YEARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMONTH_OF_THE_YEARNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.MONTH_OF_THE_YEARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDAYS_MONTH_OF_THE_YEARNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_MONTH_OF_THE_YEARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDAYS_MONTH_OF_THE_YEARNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.DAYS_MONTH_OF_THE_YEARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTION_YEARNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_YEARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTION_YEARNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_YEARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTION_MONTHNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_MONTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTION_MONTHNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_MONTHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTION_DAYNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_DAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTION_DAYNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_DAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTION_HOURNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_HOURColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTION_HOURNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_HOURColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTION_MINUTENull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_MINUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTION_MINUTENull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_MINUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTION_RELATIVE_INTERVALNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_RELATIVE_INTERVALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTION_RELATIVE_INTERVALNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_RELATIVE_INTERVALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTION_STARTUP_TYPENull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_STARTUP_TYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTION_STARTUP_TYPENull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_STARTUP_TYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTION_STARTUP_INTERVALNull() {
                return this.IsNull(this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_STARTUP_INTERVALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTION_STARTUP_INTERVALNull() {
                this[this.tableACDFU_NOTIFICATION_TRIGGER.ACTION_STARTUP_INTERVALColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ACDFU_ORDER_STATRow : global::System.Data.DataRow {

            private ACDFU_ORDER_STATDataTable tableACDFU_ORDER_STAT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ACDFU_ORDER_STATRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACDFU_ORDER_STAT = ((ACDFU_ORDER_STATDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableACDFU_ORDER_STAT.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'ACDFU_ORDER_STAT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_ORDER_STAT.CODEColumn] = value;
                }
            }

            public long NUM {
                get {
                    try {
                        return ((long)(this[this.tableACDFU_ORDER_STAT.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'ACDFU_ORDER_STAT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_ORDER_STAT.NUMColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableACDFU_ORDER_STAT.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'ACDFU_ORDER_STAT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_ORDER_STAT.NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableACDFU_ORDER_STAT.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableACDFU_ORDER_STAT.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableACDFU_ORDER_STAT.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableACDFU_ORDER_STAT.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableACDFU_ORDER_STAT.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableACDFU_ORDER_STAT.NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ACDFU_TRIGGER_TYPERow : global::System.Data.DataRow {

            private ACDFU_TRIGGER_TYPEDataTable tableACDFU_TRIGGER_TYPE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ACDFU_TRIGGER_TYPERow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableACDFU_TRIGGER_TYPE = ((ACDFU_TRIGGER_TYPEDataTable)(this.Table));
            }

            public long code {
                get {
                    try {
                        return ((long)(this[this.tableACDFU_TRIGGER_TYPE.codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'code\' в таблице \'ACDFU_TRIGGER_TYPE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_TRIGGER_TYPE.codeColumn] = value;
                }
            }

            public string num {
                get {
                    try {
                        return ((string)(this[this.tableACDFU_TRIGGER_TYPE.numColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'num\' в таблице \'ACDFU_TRIGGER_TYPE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_TRIGGER_TYPE.numColumn] = value;
                }
            }

            public string name {
                get {
                    try {
                        return ((string)(this[this.tableACDFU_TRIGGER_TYPE.nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'name\' в таблице \'ACDFU_TRIGGER_TYPE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableACDFU_TRIGGER_TYPE.nameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IscodeNull() {
                return this.IsNull(this.tableACDFU_TRIGGER_TYPE.codeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetcodeNull() {
                this[this.tableACDFU_TRIGGER_TYPE.codeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsnumNull() {
                return this.IsNull(this.tableACDFU_TRIGGER_TYPE.numColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetnumNull() {
                this[this.tableACDFU_TRIGGER_TYPE.numColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsnameNull() {
                return this.IsNull(this.tableACDFU_TRIGGER_TYPE.nameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetnameNull() {
                this[this.tableACDFU_TRIGGER_TYPE.nameColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ACDFU_NOTIFICATION_TRIGGERRowChangeEvent : global::System.EventArgs {

            private ACDFU_NOTIFICATION_TRIGGERRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_NOTIFICATION_TRIGGERRowChangeEvent(ACDFU_NOTIFICATION_TRIGGERRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ACDFU_NOTIFICATION_TRIGGERRow Row {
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
        public class ACDFU_ORDER_STATRowChangeEvent : global::System.EventArgs {

            private ACDFU_ORDER_STATRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_ORDER_STATRowChangeEvent(ACDFU_ORDER_STATRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ACDFU_ORDER_STATRow Row {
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
        public class ACDFU_TRIGGER_TYPERowChangeEvent : global::System.EventArgs {

            private ACDFU_TRIGGER_TYPERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ACDFU_TRIGGER_TYPERowChangeEvent(ACDFU_TRIGGER_TYPERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ACDFU_TRIGGER_TYPERow Row {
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
