namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ManageRolesDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class ManageRolesDS : global::System.Data.DataSet {

        private IUserDataTable tableIUser;

        private OrgDataTable tableOrg;

        private RDPARTNACCExDataTable tableRDPARTNACCEx;

        private rel_user_role_orgDataTable tablerel_user_role_org;

        private RelationsRoleGroupDataTable tableRelationsRoleGroup;

        private RelationsRoleUserDataTable tableRelationsRoleUser;

        private RoleCustDataTable tableRoleCust;

        private STORAGE_ACCDataTable tableSTORAGE_ACC;

        private FormDataTable tableForm;

        private RDAccessDataTable tableRDAccess;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public ManageRolesDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected ManageRolesDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public IUserDataTable IUser {
            get {
                return this.tableIUser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrgDataTable Org {
            get {
                return this.tableOrg;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDPARTNACCExDataTable RDPARTNACCEx {
            get {
                return this.tableRDPARTNACCEx;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public rel_user_role_orgDataTable rel_user_role_org {
            get {
                return this.tablerel_user_role_org;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RelationsRoleGroupDataTable RelationsRoleGroup {
            get {
                return this.tableRelationsRoleGroup;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RelationsRoleUserDataTable RelationsRoleUser {
            get {
                return this.tableRelationsRoleUser;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RoleCustDataTable RoleCust {
            get {
                return this.tableRoleCust;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public STORAGE_ACCDataTable STORAGE_ACC {
            get {
                return this.tableSTORAGE_ACC;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FormDataTable Form {
            get {
                return this.tableForm;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RDAccessDataTable RDAccess {
            get {
                return this.tableRDAccess;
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
            ManageRolesDS cln = ((ManageRolesDS)(base.Clone()));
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
            if ((ds.Tables["IUser"] != null)) {
                base.Tables.Add(new IUserDataTable(ds.Tables["IUser"]));
            }
            if ((ds.Tables["Org"] != null)) {
                base.Tables.Add(new OrgDataTable(ds.Tables["Org"]));
            }
            if ((ds.Tables["RDPARTNACCEx"] != null)) {
                base.Tables.Add(new RDPARTNACCExDataTable(ds.Tables["RDPARTNACCEx"]));
            }
            if ((ds.Tables["rel_user_role_org"] != null)) {
                base.Tables.Add(new rel_user_role_orgDataTable(ds.Tables["rel_user_role_org"]));
            }
            if ((ds.Tables["RelationsRoleGroup"] != null)) {
                base.Tables.Add(new RelationsRoleGroupDataTable(ds.Tables["RelationsRoleGroup"]));
            }
            if ((ds.Tables["RelationsRoleUser"] != null)) {
                base.Tables.Add(new RelationsRoleUserDataTable(ds.Tables["RelationsRoleUser"]));
            }
            if ((ds.Tables["RoleCust"] != null)) {
                base.Tables.Add(new RoleCustDataTable(ds.Tables["RoleCust"]));
            }
            if ((ds.Tables["STORAGE_ACC"] != null)) {
                base.Tables.Add(new STORAGE_ACCDataTable(ds.Tables["STORAGE_ACC"]));
            }
            if ((ds.Tables["Form"] != null)) {
                base.Tables.Add(new FormDataTable(ds.Tables["Form"]));
            }
            if ((ds.Tables["RDAccess"] != null)) {
                base.Tables.Add(new RDAccessDataTable(ds.Tables["RDAccess"]));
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
            this.tableIUser = ((IUserDataTable)(base.Tables["IUser"]));
            if ((initTable == true)) {
                if ((this.tableIUser != null)) {
                    this.tableIUser.InitVars();
                }
            }
            this.tableOrg = ((OrgDataTable)(base.Tables["Org"]));
            if ((initTable == true)) {
                if ((this.tableOrg != null)) {
                    this.tableOrg.InitVars();
                }
            }
            this.tableRDPARTNACCEx = ((RDPARTNACCExDataTable)(base.Tables["RDPARTNACCEx"]));
            if ((initTable == true)) {
                if ((this.tableRDPARTNACCEx != null)) {
                    this.tableRDPARTNACCEx.InitVars();
                }
            }
            this.tablerel_user_role_org = ((rel_user_role_orgDataTable)(base.Tables["rel_user_role_org"]));
            if ((initTable == true)) {
                if ((this.tablerel_user_role_org != null)) {
                    this.tablerel_user_role_org.InitVars();
                }
            }
            this.tableRelationsRoleGroup = ((RelationsRoleGroupDataTable)(base.Tables["RelationsRoleGroup"]));
            if ((initTable == true)) {
                if ((this.tableRelationsRoleGroup != null)) {
                    this.tableRelationsRoleGroup.InitVars();
                }
            }
            this.tableRelationsRoleUser = ((RelationsRoleUserDataTable)(base.Tables["RelationsRoleUser"]));
            if ((initTable == true)) {
                if ((this.tableRelationsRoleUser != null)) {
                    this.tableRelationsRoleUser.InitVars();
                }
            }
            this.tableRoleCust = ((RoleCustDataTable)(base.Tables["RoleCust"]));
            if ((initTable == true)) {
                if ((this.tableRoleCust != null)) {
                    this.tableRoleCust.InitVars();
                }
            }
            this.tableSTORAGE_ACC = ((STORAGE_ACCDataTable)(base.Tables["STORAGE_ACC"]));
            if ((initTable == true)) {
                if ((this.tableSTORAGE_ACC != null)) {
                    this.tableSTORAGE_ACC.InitVars();
                }
            }
            this.tableForm = ((FormDataTable)(base.Tables["Form"]));
            if ((initTable == true)) {
                if ((this.tableForm != null)) {
                    this.tableForm.InitVars();
                }
            }
            this.tableRDAccess = ((RDAccessDataTable)(base.Tables["RDAccess"]));
            if ((initTable == true)) {
                if ((this.tableRDAccess != null)) {
                    this.tableRDAccess.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "ManageRolesDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/ManageRolesDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableIUser = new IUserDataTable();
            base.Tables.Add(this.tableIUser);
            this.tableOrg = new OrgDataTable();
            base.Tables.Add(this.tableOrg);
            this.tableRDPARTNACCEx = new RDPARTNACCExDataTable();
            base.Tables.Add(this.tableRDPARTNACCEx);
            this.tablerel_user_role_org = new rel_user_role_orgDataTable();
            base.Tables.Add(this.tablerel_user_role_org);
            this.tableRelationsRoleGroup = new RelationsRoleGroupDataTable();
            base.Tables.Add(this.tableRelationsRoleGroup);
            this.tableRelationsRoleUser = new RelationsRoleUserDataTable();
            base.Tables.Add(this.tableRelationsRoleUser);
            this.tableRoleCust = new RoleCustDataTable();
            base.Tables.Add(this.tableRoleCust);
            this.tableSTORAGE_ACC = new STORAGE_ACCDataTable();
            base.Tables.Add(this.tableSTORAGE_ACC);
            this.tableForm = new FormDataTable();
            base.Tables.Add(this.tableForm);
            this.tableRDAccess = new RDAccessDataTable();
            base.Tables.Add(this.tableRDAccess);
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
            ManageRolesDS ds = new ManageRolesDS();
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

        public delegate void IUserRowChangeEventHandler(object sender, IUserRowChangeEvent e);

        public delegate void OrgRowChangeEventHandler(object sender, OrgRowChangeEvent e);

        public delegate void RDPARTNACCExRowChangeEventHandler(object sender, RDPARTNACCExRowChangeEvent e);

        public delegate void rel_user_role_orgRowChangeEventHandler(object sender, rel_user_role_orgRowChangeEvent e);

        public delegate void RelationsRoleGroupRowChangeEventHandler(object sender, RelationsRoleGroupRowChangeEvent e);

        public delegate void RelationsRoleUserRowChangeEventHandler(object sender, RelationsRoleUserRowChangeEvent e);

        public delegate void RoleCustRowChangeEventHandler(object sender, RoleCustRowChangeEvent e);

        public delegate void STORAGE_ACCRowChangeEventHandler(object sender, STORAGE_ACCRowChangeEvent e);

        public delegate void FormRowChangeEventHandler(object sender, FormRowChangeEvent e);

        public delegate void RDAccessRowChangeEventHandler(object sender, RDAccessRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class IUserDataTable : global::System.Data.TypedTableBase<IUserRow> {

            private global::System.Data.DataColumn columnrcd;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public IUserDataTable() {
                this.TableName = "IUser";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal IUserDataTable(global::System.Data.DataTable table) {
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
            protected IUserDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn rcdColumn {
                get {
                    return this.columnrcd;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public IUserRow this[int index] {
                get {
                    return ((IUserRow)(this.Rows[index]));
                }
            }

            public event IUserRowChangeEventHandler IUserRowChanging;

            public event IUserRowChangeEventHandler IUserRowChanged;

            public event IUserRowChangeEventHandler IUserRowDeleting;

            public event IUserRowChangeEventHandler IUserRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddIUserRow(IUserRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                IUserDataTable cln = ((IUserDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new IUserDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnrcd = base.Columns["rcd"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnrcd = new global::System.Data.DataColumn("rcd", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnrcd);
                // the role's users' login and name, which the roles' view shows (UCManageRoles' band IUser)
                base.Columns.Add(new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("fio", typeof(string), null, global::System.Data.MappingType.Element));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public IUserRow NewIUserRow() {
                return ((IUserRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new IUserRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(IUserRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.IUserRowChanged != null)) {
                    this.IUserRowChanged(this, new IUserRowChangeEvent(((IUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.IUserRowChanging != null)) {
                    this.IUserRowChanging(this, new IUserRowChangeEvent(((IUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.IUserRowDeleted != null)) {
                    this.IUserRowDeleted(this, new IUserRowChangeEvent(((IUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.IUserRowDeleting != null)) {
                    this.IUserRowDeleting(this, new IUserRowChangeEvent(((IUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveIUserRow(IUserRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ManageRolesDS ds = new ManageRolesDS();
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
                attribute2.FixedValue = "IUserDataTable";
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
        public partial class OrgDataTable : global::System.Data.TypedTableBase<OrgRow> {

            private global::System.Data.DataColumn columncode;

            private global::System.Data.DataColumn columndept;

            private global::System.Data.DataColumn columnedrpou;

            private global::System.Data.DataColumn columnshortname;

            private global::System.Data.DataColumn columnname;

            private global::System.Data.DataColumn columnshortlat;

            private global::System.Data.DataColumn columnOrgAccess;

            private global::System.Data.DataColumn columnOrgUcType;

            private global::System.Data.DataColumn columnPFUPILG;

            private global::System.Data.DataColumn columnDATEBEG;

            private global::System.Data.DataColumn columnjur;

            private global::System.Data.DataColumn columnGOVREGDATE;

            private global::System.Data.DataColumn columnFK_Org_ParentTable;

            private global::System.Data.DataColumn columnOrgName;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OrgDataTable() {
                this.TableName = "Org";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal OrgDataTable(global::System.Data.DataTable table) {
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
            protected OrgDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn codeColumn {
                get {
                    return this.columncode;
                }
            }

            public global::System.Data.DataColumn deptColumn {
                get {
                    return this.columndept;
                }
            }

            public global::System.Data.DataColumn edrpouColumn {
                get {
                    return this.columnedrpou;
                }
            }

            public global::System.Data.DataColumn shortnameColumn {
                get {
                    return this.columnshortname;
                }
            }

            public global::System.Data.DataColumn nameColumn {
                get {
                    return this.columnname;
                }
            }

            public global::System.Data.DataColumn shortlatColumn {
                get {
                    return this.columnshortlat;
                }
            }

            public global::System.Data.DataColumn OrgAccessColumn {
                get {
                    return this.columnOrgAccess;
                }
            }

            public global::System.Data.DataColumn OrgUcTypeColumn {
                get {
                    return this.columnOrgUcType;
                }
            }

            public global::System.Data.DataColumn PFUPILGColumn {
                get {
                    return this.columnPFUPILG;
                }
            }

            public global::System.Data.DataColumn DATEBEGColumn {
                get {
                    return this.columnDATEBEG;
                }
            }

            public global::System.Data.DataColumn jurColumn {
                get {
                    return this.columnjur;
                }
            }

            public global::System.Data.DataColumn GOVREGDATEColumn {
                get {
                    return this.columnGOVREGDATE;
                }
            }

            public global::System.Data.DataColumn FK_Org_ParentTableColumn {
                get {
                    return this.columnFK_Org_ParentTable;
                }
            }

            public global::System.Data.DataColumn OrgNameColumn {
                get {
                    return this.columnOrgName;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public OrgRow this[int index] {
                get {
                    return ((OrgRow)(this.Rows[index]));
                }
            }

            public event OrgRowChangeEventHandler OrgRowChanging;

            public event OrgRowChangeEventHandler OrgRowChanged;

            public event OrgRowChangeEventHandler OrgRowDeleting;

            public event OrgRowChangeEventHandler OrgRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddOrgRow(OrgRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OrgRow AddOrgRow(long code, string dept, string edrpou, string shortname, string name, string shortlat, string OrgAccess, string OrgUcType, string PFUPILG, global::System.DateTime DATEBEG, string jur, global::System.DateTime GOVREGDATE, string FK_Org_ParentTable, string OrgName) {
                OrgRow rowOrgRow = ((OrgRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        code,
                        dept,
                        edrpou,
                        shortname,
                        name,
                        shortlat,
                        OrgAccess,
                        OrgUcType,
                        PFUPILG,
                        DATEBEG,
                        jur,
                        GOVREGDATE,
                        FK_Org_ParentTable,
                        OrgName};
                rowOrgRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOrgRow);
                return rowOrgRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                OrgDataTable cln = ((OrgDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrgDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columncode = base.Columns["code"];
                this.columndept = base.Columns["dept"];
                this.columnedrpou = base.Columns["edrpou"];
                this.columnshortname = base.Columns["shortname"];
                this.columnname = base.Columns["name"];
                this.columnshortlat = base.Columns["shortlat"];
                this.columnOrgAccess = base.Columns["OrgAccess"];
                this.columnOrgUcType = base.Columns["OrgUcType"];
                this.columnPFUPILG = base.Columns["PFUPILG"];
                this.columnDATEBEG = base.Columns["DATEBEG"];
                this.columnjur = base.Columns["jur"];
                this.columnGOVREGDATE = base.Columns["GOVREGDATE"];
                this.columnFK_Org_ParentTable = base.Columns["FK_Org_ParentTable"];
                this.columnOrgName = base.Columns["OrgName"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columncode = new global::System.Data.DataColumn("code", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncode);
                this.columndept = new global::System.Data.DataColumn("dept", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndept);
                this.columnedrpou = new global::System.Data.DataColumn("edrpou", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnedrpou);
                this.columnshortname = new global::System.Data.DataColumn("shortname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshortname);
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
                this.columnshortlat = new global::System.Data.DataColumn("shortlat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnshortlat);
                this.columnOrgAccess = new global::System.Data.DataColumn("OrgAccess", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgAccess);
                this.columnOrgUcType = new global::System.Data.DataColumn("OrgUcType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgUcType);
                this.columnPFUPILG = new global::System.Data.DataColumn("PFUPILG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPFUPILG);
                this.columnDATEBEG = new global::System.Data.DataColumn("DATEBEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEBEG);
                this.columnjur = new global::System.Data.DataColumn("jur", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnjur);
                this.columnGOVREGDATE = new global::System.Data.DataColumn("GOVREGDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGOVREGDATE);
                this.columnFK_Org_ParentTable = new global::System.Data.DataColumn("FK_Org_ParentTable", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFK_Org_ParentTable);
                this.columnOrgName = new global::System.Data.DataColumn("OrgName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgName);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OrgRow NewOrgRow() {
                return ((OrgRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrgRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(OrgRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OrgRowChanged != null)) {
                    this.OrgRowChanged(this, new OrgRowChangeEvent(((OrgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OrgRowChanging != null)) {
                    this.OrgRowChanging(this, new OrgRowChangeEvent(((OrgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OrgRowDeleted != null)) {
                    this.OrgRowDeleted(this, new OrgRowChangeEvent(((OrgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OrgRowDeleting != null)) {
                    this.OrgRowDeleting(this, new OrgRowChangeEvent(((OrgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveOrgRow(OrgRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ManageRolesDS ds = new ManageRolesDS();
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
                attribute2.FixedValue = "OrgDataTable";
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
        public partial class RDPARTNACCExDataTable : global::System.Data.TypedTableBase<RDPARTNACCExRow> {

            private global::System.Data.DataColumn columnEDRPOU;

            private global::System.Data.DataColumn columnDEPT;

            private global::System.Data.DataColumn columnIDPARTNER;

            private global::System.Data.DataColumn columnIDROLE;

            private global::System.Data.DataColumn columnENABLED;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnEXISTENTRY;

            private global::System.Data.DataColumn columnIPN;

            private global::System.Data.DataColumn columnRSTINDEX;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDPARTNACCExDataTable() {
                this.TableName = "RDPARTNACCEx";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDPARTNACCExDataTable(global::System.Data.DataTable table) {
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
            protected RDPARTNACCExDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn EDRPOUColumn {
                get {
                    return this.columnEDRPOU;
                }
            }

            public global::System.Data.DataColumn DEPTColumn {
                get {
                    return this.columnDEPT;
                }
            }

            public global::System.Data.DataColumn IDPARTNERColumn {
                get {
                    return this.columnIDPARTNER;
                }
            }

            public global::System.Data.DataColumn IDROLEColumn {
                get {
                    return this.columnIDROLE;
                }
            }

            public global::System.Data.DataColumn ENABLEDColumn {
                get {
                    return this.columnENABLED;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn EXISTENTRYColumn {
                get {
                    return this.columnEXISTENTRY;
                }
            }

            public global::System.Data.DataColumn IPNColumn {
                get {
                    return this.columnIPN;
                }
            }

            public global::System.Data.DataColumn RSTINDEXColumn {
                get {
                    return this.columnRSTINDEX;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDPARTNACCExRow this[int index] {
                get {
                    return ((RDPARTNACCExRow)(this.Rows[index]));
                }
            }

            public event RDPARTNACCExRowChangeEventHandler RDPARTNACCExRowChanging;

            public event RDPARTNACCExRowChangeEventHandler RDPARTNACCExRowChanged;

            public event RDPARTNACCExRowChangeEventHandler RDPARTNACCExRowDeleting;

            public event RDPARTNACCExRowChangeEventHandler RDPARTNACCExRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDPARTNACCExRow(RDPARTNACCExRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDPARTNACCExRow AddRDPARTNACCExRow(string EDRPOU, string DEPT, long IDPARTNER, long IDROLE, string ENABLED, string NAME, string EXISTENTRY, string IPN, string RSTINDEX) {
                RDPARTNACCExRow rowRDPARTNACCExRow = ((RDPARTNACCExRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        EDRPOU,
                        DEPT,
                        IDPARTNER,
                        IDROLE,
                        ENABLED,
                        NAME,
                        EXISTENTRY,
                        IPN,
                        RSTINDEX};
                rowRDPARTNACCExRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDPARTNACCExRow);
                return rowRDPARTNACCExRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDPARTNACCExDataTable cln = ((RDPARTNACCExDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDPARTNACCExDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnEDRPOU = base.Columns["EDRPOU"];
                this.columnDEPT = base.Columns["DEPT"];
                this.columnIDPARTNER = base.Columns["IDPARTNER"];
                this.columnIDROLE = base.Columns["IDROLE"];
                this.columnENABLED = base.Columns["ENABLED"];
                this.columnNAME = base.Columns["NAME"];
                this.columnEXISTENTRY = base.Columns["EXISTENTRY"];
                this.columnIPN = base.Columns["IPN"];
                this.columnRSTINDEX = base.Columns["RSTINDEX"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnEDRPOU = new global::System.Data.DataColumn("EDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDRPOU);
                this.columnDEPT = new global::System.Data.DataColumn("DEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPT);
                this.columnIDPARTNER = new global::System.Data.DataColumn("IDPARTNER", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARTNER);
                this.columnIDROLE = new global::System.Data.DataColumn("IDROLE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDROLE);
                this.columnENABLED = new global::System.Data.DataColumn("ENABLED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENABLED);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnEXISTENTRY = new global::System.Data.DataColumn("EXISTENTRY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXISTENTRY);
                this.columnIPN = new global::System.Data.DataColumn("IPN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIPN);
                this.columnRSTINDEX = new global::System.Data.DataColumn("RSTINDEX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSTINDEX);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDPARTNACCExRow NewRDPARTNACCExRow() {
                return ((RDPARTNACCExRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDPARTNACCExRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDPARTNACCExRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDPARTNACCExRowChanged != null)) {
                    this.RDPARTNACCExRowChanged(this, new RDPARTNACCExRowChangeEvent(((RDPARTNACCExRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDPARTNACCExRowChanging != null)) {
                    this.RDPARTNACCExRowChanging(this, new RDPARTNACCExRowChangeEvent(((RDPARTNACCExRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDPARTNACCExRowDeleted != null)) {
                    this.RDPARTNACCExRowDeleted(this, new RDPARTNACCExRowChangeEvent(((RDPARTNACCExRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDPARTNACCExRowDeleting != null)) {
                    this.RDPARTNACCExRowDeleting(this, new RDPARTNACCExRowChangeEvent(((RDPARTNACCExRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDPARTNACCExRow(RDPARTNACCExRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ManageRolesDS ds = new ManageRolesDS();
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
                attribute2.FixedValue = "RDPARTNACCExDataTable";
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
        public partial class rel_user_role_orgDataTable : global::System.Data.TypedTableBase<rel_user_role_orgRow> {

            private global::System.Data.DataColumn columnidorg;

            private global::System.Data.DataColumn columnidrole;

            private global::System.Data.DataColumn columniduser;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public rel_user_role_orgDataTable() {
                this.TableName = "rel_user_role_org";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal rel_user_role_orgDataTable(global::System.Data.DataTable table) {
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
            protected rel_user_role_orgDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn idorgColumn {
                get {
                    return this.columnidorg;
                }
            }

            public global::System.Data.DataColumn idroleColumn {
                get {
                    return this.columnidrole;
                }
            }

            public global::System.Data.DataColumn iduserColumn {
                get {
                    return this.columniduser;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public rel_user_role_orgRow this[int index] {
                get {
                    return ((rel_user_role_orgRow)(this.Rows[index]));
                }
            }

            public event rel_user_role_orgRowChangeEventHandler rel_user_role_orgRowChanging;

            public event rel_user_role_orgRowChangeEventHandler rel_user_role_orgRowChanged;

            public event rel_user_role_orgRowChangeEventHandler rel_user_role_orgRowDeleting;

            public event rel_user_role_orgRowChangeEventHandler rel_user_role_orgRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void Addrel_user_role_orgRow(rel_user_role_orgRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public rel_user_role_orgRow Addrel_user_role_orgRow(long iduser, long idrole, long idorg) {
                rel_user_role_orgRow rowrel_user_role_orgRow = ((rel_user_role_orgRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        iduser,
                        idrole,
                        idorg};
                rowrel_user_role_orgRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowrel_user_role_orgRow);
                return rowrel_user_role_orgRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                rel_user_role_orgDataTable cln = ((rel_user_role_orgDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new rel_user_role_orgDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnidorg = base.Columns["idorg"];
                this.columnidrole = base.Columns["idrole"];
                this.columniduser = base.Columns["iduser"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columniduser = new global::System.Data.DataColumn("iduser", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniduser);
                this.columnidrole = new global::System.Data.DataColumn("idrole", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidrole);
                this.columnidorg = new global::System.Data.DataColumn("idorg", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidorg);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public rel_user_role_orgRow Newrel_user_role_orgRow() {
                return ((rel_user_role_orgRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new rel_user_role_orgRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(rel_user_role_orgRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.rel_user_role_orgRowChanged != null)) {
                    this.rel_user_role_orgRowChanged(this, new rel_user_role_orgRowChangeEvent(((rel_user_role_orgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.rel_user_role_orgRowChanging != null)) {
                    this.rel_user_role_orgRowChanging(this, new rel_user_role_orgRowChangeEvent(((rel_user_role_orgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.rel_user_role_orgRowDeleted != null)) {
                    this.rel_user_role_orgRowDeleted(this, new rel_user_role_orgRowChangeEvent(((rel_user_role_orgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.rel_user_role_orgRowDeleting != null)) {
                    this.rel_user_role_orgRowDeleting(this, new rel_user_role_orgRowChangeEvent(((rel_user_role_orgRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void Removerel_user_role_orgRow(rel_user_role_orgRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ManageRolesDS ds = new ManageRolesDS();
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
                attribute2.FixedValue = "rel_user_role_orgDataTable";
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
        public partial class RelationsRoleGroupDataTable : global::System.Data.TypedTableBase<RelationsRoleGroupRow> {

            private global::System.Data.DataColumn columnidgroup;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RelationsRoleGroupDataTable() {
                this.TableName = "RelationsRoleGroup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RelationsRoleGroupDataTable(global::System.Data.DataTable table) {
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
            protected RelationsRoleGroupDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn idgroupColumn {
                get {
                    return this.columnidgroup;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RelationsRoleGroupRow this[int index] {
                get {
                    return ((RelationsRoleGroupRow)(this.Rows[index]));
                }
            }

            public event RelationsRoleGroupRowChangeEventHandler RelationsRoleGroupRowChanging;

            public event RelationsRoleGroupRowChangeEventHandler RelationsRoleGroupRowChanged;

            public event RelationsRoleGroupRowChangeEventHandler RelationsRoleGroupRowDeleting;

            public event RelationsRoleGroupRowChangeEventHandler RelationsRoleGroupRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRelationsRoleGroupRow(RelationsRoleGroupRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RelationsRoleGroupDataTable cln = ((RelationsRoleGroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RelationsRoleGroupDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnidgroup = base.Columns["idgroup"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnidgroup = new global::System.Data.DataColumn("idgroup", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidgroup);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RelationsRoleGroupRow NewRelationsRoleGroupRow() {
                return ((RelationsRoleGroupRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RelationsRoleGroupRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RelationsRoleGroupRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RelationsRoleGroupRowChanged != null)) {
                    this.RelationsRoleGroupRowChanged(this, new RelationsRoleGroupRowChangeEvent(((RelationsRoleGroupRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RelationsRoleGroupRowChanging != null)) {
                    this.RelationsRoleGroupRowChanging(this, new RelationsRoleGroupRowChangeEvent(((RelationsRoleGroupRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RelationsRoleGroupRowDeleted != null)) {
                    this.RelationsRoleGroupRowDeleted(this, new RelationsRoleGroupRowChangeEvent(((RelationsRoleGroupRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RelationsRoleGroupRowDeleting != null)) {
                    this.RelationsRoleGroupRowDeleting(this, new RelationsRoleGroupRowChangeEvent(((RelationsRoleGroupRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRelationsRoleGroupRow(RelationsRoleGroupRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ManageRolesDS ds = new ManageRolesDS();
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
                attribute2.FixedValue = "RelationsRoleGroupDataTable";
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
        public partial class RelationsRoleUserDataTable : global::System.Data.TypedTableBase<RelationsRoleUserRow> {

            private global::System.Data.DataColumn columniduser;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RelationsRoleUserDataTable() {
                this.TableName = "RelationsRoleUser";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RelationsRoleUserDataTable(global::System.Data.DataTable table) {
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
            protected RelationsRoleUserDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn iduserColumn {
                get {
                    return this.columniduser;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RelationsRoleUserRow this[int index] {
                get {
                    return ((RelationsRoleUserRow)(this.Rows[index]));
                }
            }

            public event RelationsRoleUserRowChangeEventHandler RelationsRoleUserRowChanging;

            public event RelationsRoleUserRowChangeEventHandler RelationsRoleUserRowChanged;

            public event RelationsRoleUserRowChangeEventHandler RelationsRoleUserRowDeleting;

            public event RelationsRoleUserRowChangeEventHandler RelationsRoleUserRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRelationsRoleUserRow(RelationsRoleUserRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RelationsRoleUserDataTable cln = ((RelationsRoleUserDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RelationsRoleUserDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columniduser = base.Columns["iduser"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columniduser = new global::System.Data.DataColumn("iduser", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniduser);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RelationsRoleUserRow NewRelationsRoleUserRow() {
                return ((RelationsRoleUserRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RelationsRoleUserRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RelationsRoleUserRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RelationsRoleUserRowChanged != null)) {
                    this.RelationsRoleUserRowChanged(this, new RelationsRoleUserRowChangeEvent(((RelationsRoleUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RelationsRoleUserRowChanging != null)) {
                    this.RelationsRoleUserRowChanging(this, new RelationsRoleUserRowChangeEvent(((RelationsRoleUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RelationsRoleUserRowDeleted != null)) {
                    this.RelationsRoleUserRowDeleted(this, new RelationsRoleUserRowChangeEvent(((RelationsRoleUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RelationsRoleUserRowDeleting != null)) {
                    this.RelationsRoleUserRowDeleting(this, new RelationsRoleUserRowChangeEvent(((RelationsRoleUserRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRelationsRoleUserRow(RelationsRoleUserRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ManageRolesDS ds = new ManageRolesDS();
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
                attribute2.FixedValue = "RelationsRoleUserDataTable";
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
        public partial class RoleCustDataTable : global::System.Data.TypedTableBase<RoleCustRow> {

            private global::System.Data.DataColumn columncode;

            private global::System.Data.DataColumn columnname;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RoleCustDataTable() {
                this.TableName = "RoleCust";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RoleCustDataTable(global::System.Data.DataTable table) {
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
            protected RoleCustDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn codeColumn {
                get {
                    return this.columncode;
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

            public RoleCustRow this[int index] {
                get {
                    return ((RoleCustRow)(this.Rows[index]));
                }
            }

            public event RoleCustRowChangeEventHandler RoleCustRowChanging;

            public event RoleCustRowChangeEventHandler RoleCustRowChanged;

            public event RoleCustRowChangeEventHandler RoleCustRowDeleting;

            public event RoleCustRowChangeEventHandler RoleCustRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRoleCustRow(RoleCustRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RoleCustRow AddRoleCustRow(long code, string name) {
                RoleCustRow rowRoleCustRow = ((RoleCustRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        code,
                        name};
                rowRoleCustRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRoleCustRow);
                return rowRoleCustRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RoleCustDataTable cln = ((RoleCustDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RoleCustDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columncode = base.Columns["code"];
                this.columnname = base.Columns["name"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columncode = new global::System.Data.DataColumn("code", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncode);
                this.columnname = new global::System.Data.DataColumn("name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnname);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RoleCustRow NewRoleCustRow() {
                return ((RoleCustRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RoleCustRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RoleCustRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RoleCustRowChanged != null)) {
                    this.RoleCustRowChanged(this, new RoleCustRowChangeEvent(((RoleCustRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RoleCustRowChanging != null)) {
                    this.RoleCustRowChanging(this, new RoleCustRowChangeEvent(((RoleCustRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RoleCustRowDeleted != null)) {
                    this.RoleCustRowDeleted(this, new RoleCustRowChangeEvent(((RoleCustRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RoleCustRowDeleting != null)) {
                    this.RoleCustRowDeleting(this, new RoleCustRowChangeEvent(((RoleCustRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRoleCustRow(RoleCustRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ManageRolesDS ds = new ManageRolesDS();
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
                attribute2.FixedValue = "RoleCustDataTable";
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
        public partial class STORAGE_ACCDataTable : global::System.Data.TypedTableBase<STORAGE_ACCRow> {

            private global::System.Data.DataColumn columnIDROLE;

            private global::System.Data.DataColumn columnENABLED;

            private global::System.Data.DataColumn columnSTORAGE_NUM;

            private global::System.Data.DataColumn columnSTORAGE_NAME;

            private global::System.Data.DataColumn columnEXISTENTRY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public STORAGE_ACCDataTable() {
                this.TableName = "STORAGE_ACC";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal STORAGE_ACCDataTable(global::System.Data.DataTable table) {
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
            protected STORAGE_ACCDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn IDROLEColumn {
                get {
                    return this.columnIDROLE;
                }
            }

            public global::System.Data.DataColumn ENABLEDColumn {
                get {
                    return this.columnENABLED;
                }
            }

            public global::System.Data.DataColumn STORAGE_NUMColumn {
                get {
                    return this.columnSTORAGE_NUM;
                }
            }

            public global::System.Data.DataColumn STORAGE_NAMEColumn {
                get {
                    return this.columnSTORAGE_NAME;
                }
            }

            public global::System.Data.DataColumn EXISTENTRYColumn {
                get {
                    return this.columnEXISTENTRY;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public STORAGE_ACCRow this[int index] {
                get {
                    return ((STORAGE_ACCRow)(this.Rows[index]));
                }
            }

            public event STORAGE_ACCRowChangeEventHandler STORAGE_ACCRowChanging;

            public event STORAGE_ACCRowChangeEventHandler STORAGE_ACCRowChanged;

            public event STORAGE_ACCRowChangeEventHandler STORAGE_ACCRowDeleting;

            public event STORAGE_ACCRowChangeEventHandler STORAGE_ACCRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddSTORAGE_ACCRow(STORAGE_ACCRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public STORAGE_ACCRow AddSTORAGE_ACCRow(long IDROLE, string ENABLED, string STORAGE_NUM, string STORAGE_NAME, string EXISTENTRY) {
                STORAGE_ACCRow rowSTORAGE_ACCRow = ((STORAGE_ACCRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        IDROLE,
                        ENABLED,
                        STORAGE_NUM,
                        STORAGE_NAME,
                        EXISTENTRY};
                rowSTORAGE_ACCRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSTORAGE_ACCRow);
                return rowSTORAGE_ACCRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                STORAGE_ACCDataTable cln = ((STORAGE_ACCDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new STORAGE_ACCDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnIDROLE = base.Columns["IDROLE"];
                this.columnENABLED = base.Columns["ENABLED"];
                this.columnSTORAGE_NUM = base.Columns["STORAGE_NUM"];
                this.columnSTORAGE_NAME = base.Columns["STORAGE_NAME"];
                this.columnEXISTENTRY = base.Columns["EXISTENTRY"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnIDROLE = new global::System.Data.DataColumn("IDROLE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDROLE);
                this.columnENABLED = new global::System.Data.DataColumn("ENABLED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENABLED);
                this.columnSTORAGE_NUM = new global::System.Data.DataColumn("STORAGE_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTORAGE_NUM);
                this.columnSTORAGE_NAME = new global::System.Data.DataColumn("STORAGE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTORAGE_NAME);
                this.columnEXISTENTRY = new global::System.Data.DataColumn("EXISTENTRY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXISTENTRY);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public STORAGE_ACCRow NewSTORAGE_ACCRow() {
                return ((STORAGE_ACCRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new STORAGE_ACCRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(STORAGE_ACCRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.STORAGE_ACCRowChanged != null)) {
                    this.STORAGE_ACCRowChanged(this, new STORAGE_ACCRowChangeEvent(((STORAGE_ACCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.STORAGE_ACCRowChanging != null)) {
                    this.STORAGE_ACCRowChanging(this, new STORAGE_ACCRowChangeEvent(((STORAGE_ACCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.STORAGE_ACCRowDeleted != null)) {
                    this.STORAGE_ACCRowDeleted(this, new STORAGE_ACCRowChangeEvent(((STORAGE_ACCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.STORAGE_ACCRowDeleting != null)) {
                    this.STORAGE_ACCRowDeleting(this, new STORAGE_ACCRowChangeEvent(((STORAGE_ACCRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveSTORAGE_ACCRow(STORAGE_ACCRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ManageRolesDS ds = new ManageRolesDS();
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
                attribute2.FixedValue = "STORAGE_ACCDataTable";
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
        public partial class FormDataTable : global::System.Data.TypedTableBase<FormRow> {

            private global::System.Data.DataColumn columnBanForm;

            private global::System.Data.DataColumn columnCode;

            private global::System.Data.DataColumn columnGrp;

            private global::System.Data.DataColumn columnGrpCode;

            private global::System.Data.DataColumn columnReadForm;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormDataTable() {
                this.TableName = "Form";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FormDataTable(global::System.Data.DataTable table) {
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
            protected FormDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn BanFormColumn {
                get {
                    return this.columnBanForm;
                }
            }

            public global::System.Data.DataColumn CodeColumn {
                get {
                    return this.columnCode;
                }
            }

            public global::System.Data.DataColumn GrpColumn {
                get {
                    return this.columnGrp;
                }
            }

            public global::System.Data.DataColumn GrpCodeColumn {
                get {
                    return this.columnGrpCode;
                }
            }

            public global::System.Data.DataColumn ReadFormColumn {
                get {
                    return this.columnReadForm;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FormRow this[int index] {
                get {
                    return ((FormRow)(this.Rows[index]));
                }
            }

            public event FormRowChangeEventHandler FormRowChanging;

            public event FormRowChangeEventHandler FormRowChanged;

            public event FormRowChangeEventHandler FormRowDeleting;

            public event FormRowChangeEventHandler FormRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFormRow(FormRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormRow AddFormRow(bool BanForm, long Code, short Grp, string GrpCode, bool ReadForm) {
                FormRow rowFormRow = ((FormRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        BanForm,
                        Code,
                        Grp,
                        GrpCode,
                        ReadForm};
                rowFormRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFormRow);
                return rowFormRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FormDataTable cln = ((FormDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FormDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnBanForm = base.Columns["BanForm"];
                this.columnCode = base.Columns["Code"];
                this.columnGrp = base.Columns["Grp"];
                this.columnGrpCode = base.Columns["GrpCode"];
                this.columnReadForm = base.Columns["ReadForm"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnBanForm = new global::System.Data.DataColumn("BanForm", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBanForm);
                this.columnCode = new global::System.Data.DataColumn("Code", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCode);
                this.columnGrp = new global::System.Data.DataColumn("Grp", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGrp);
                this.columnGrpCode = new global::System.Data.DataColumn("GrpCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGrpCode);
                this.columnReadForm = new global::System.Data.DataColumn("ReadForm", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReadForm);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormRow NewFormRow() {
                return ((FormRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FormRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FormRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FormRowChanged != null)) {
                    this.FormRowChanged(this, new FormRowChangeEvent(((FormRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FormRowChanging != null)) {
                    this.FormRowChanging(this, new FormRowChangeEvent(((FormRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FormRowDeleted != null)) {
                    this.FormRowDeleted(this, new FormRowChangeEvent(((FormRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FormRowDeleting != null)) {
                    this.FormRowDeleting(this, new FormRowChangeEvent(((FormRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFormRow(FormRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ManageRolesDS ds = new ManageRolesDS();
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
                attribute2.FixedValue = "FormDataTable";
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
        public partial class RDAccessDataTable : global::System.Data.TypedTableBase<RDAccessRow> {

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnIDROLE;

            private global::System.Data.DataColumn columnRESTRICTKIND;

            private global::System.Data.DataColumn columnISSYSTMPL;

            private global::System.Data.DataColumn columnSDOC;

            private global::System.Data.DataColumn columnTMPLGRPCNT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDAccessDataTable() {
                this.TableName = "RDAccess";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDAccessDataTable(global::System.Data.DataTable table) {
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
            protected RDAccessDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn IDROLEColumn {
                get {
                    return this.columnIDROLE;
                }
            }

            public global::System.Data.DataColumn RESTRICTKINDColumn {
                get {
                    return this.columnRESTRICTKIND;
                }
            }

            public global::System.Data.DataColumn ISSYSTMPLColumn {
                get {
                    return this.columnISSYSTMPL;
                }
            }

            public global::System.Data.DataColumn SDOCColumn {
                get {
                    return this.columnSDOC;
                }
            }

            public global::System.Data.DataColumn TMPLGRPCNTColumn {
                get {
                    return this.columnTMPLGRPCNT;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RDAccessRow this[int index] {
                get {
                    return ((RDAccessRow)(this.Rows[index]));
                }
            }

            public event RDAccessRowChangeEventHandler RDAccessRowChanging;

            public event RDAccessRowChangeEventHandler RDAccessRowChanged;

            public event RDAccessRowChangeEventHandler RDAccessRowDeleting;

            public event RDAccessRowChangeEventHandler RDAccessRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRDAccessRow(RDAccessRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDAccessRow AddRDAccessRow(string CHARCODE, long IDROLE, short RESTRICTKIND, short ISSYSTMPL, short SDOC, int TMPLGRPCNT) {
                RDAccessRow rowRDAccessRow = ((RDAccessRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CHARCODE,
                        IDROLE,
                        RESTRICTKIND,
                        ISSYSTMPL,
                        SDOC,
                        TMPLGRPCNT};
                rowRDAccessRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRDAccessRow);
                return rowRDAccessRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDAccessRow FindByCHARCODESDOCISSYSTMPL(string CHARCODE, short SDOC, short ISSYSTMPL) {
                return ((RDAccessRow)(this.Rows.Find(new object[] {
                            CHARCODE,
                            SDOC,
                            ISSYSTMPL})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RDAccessDataTable cln = ((RDAccessDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RDAccessDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnIDROLE = base.Columns["IDROLE"];
                this.columnRESTRICTKIND = base.Columns["RESTRICTKIND"];
                this.columnISSYSTMPL = base.Columns["ISSYSTMPL"];
                this.columnSDOC = base.Columns["SDOC"];
                this.columnTMPLGRPCNT = base.Columns["TMPLGRPCNT"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnIDROLE = new global::System.Data.DataColumn("IDROLE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDROLE);
                this.columnRESTRICTKIND = new global::System.Data.DataColumn("RESTRICTKIND", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESTRICTKIND);
                this.columnISSYSTMPL = new global::System.Data.DataColumn("ISSYSTMPL", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISSYSTMPL);
                this.columnSDOC = new global::System.Data.DataColumn("SDOC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOC);
                this.columnTMPLGRPCNT = new global::System.Data.DataColumn("TMPLGRPCNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTMPLGRPCNT);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCHARCODE,
                                this.columnSDOC,
                                this.columnISSYSTMPL}, true));
                this.columnCHARCODE.AllowDBNull = false;
                this.columnSDOC.AllowDBNull = false;
                this.columnISSYSTMPL.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDAccessRow NewRDAccessRow() {
                return ((RDAccessRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RDAccessRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RDAccessRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RDAccessRowChanged != null)) {
                    this.RDAccessRowChanged(this, new RDAccessRowChangeEvent(((RDAccessRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RDAccessRowChanging != null)) {
                    this.RDAccessRowChanging(this, new RDAccessRowChangeEvent(((RDAccessRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RDAccessRowDeleted != null)) {
                    this.RDAccessRowDeleted(this, new RDAccessRowChangeEvent(((RDAccessRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RDAccessRowDeleting != null)) {
                    this.RDAccessRowDeleting(this, new RDAccessRowChangeEvent(((RDAccessRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRDAccessRow(RDAccessRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ManageRolesDS ds = new ManageRolesDS();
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
                attribute2.FixedValue = "RDAccessDataTable";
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
        public partial class IUserRow : global::System.Data.DataRow {

            private IUserDataTable tableIUser;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal IUserRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableIUser = ((IUserDataTable)(this.Table));
            }

            public long rcd {
                get {
                    try {
                        return ((long)(this[this.tableIUser.rcdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'rcd\' в таблице \'IUser\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableIUser.rcdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsrcdNull() {
                return this.IsNull(this.tableIUser.rcdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetrcdNull() {
                this[this.tableIUser.rcdColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OrgRow : global::System.Data.DataRow {

            private OrgDataTable tableOrg;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal OrgRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableOrg = ((OrgDataTable)(this.Table));
            }

            public long code {
                get {
                    try {
                        return ((long)(this[this.tableOrg.codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'code\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.codeColumn] = value;
                }
            }

            public string dept {
                get {
                    try {
                        return ((string)(this[this.tableOrg.deptColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'dept\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.deptColumn] = value;
                }
            }

            public string edrpou {
                get {
                    try {
                        return ((string)(this[this.tableOrg.edrpouColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'edrpou\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.edrpouColumn] = value;
                }
            }

            public string shortname {
                get {
                    try {
                        return ((string)(this[this.tableOrg.shortnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'shortname\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.shortnameColumn] = value;
                }
            }

            public string name {
                get {
                    try {
                        return ((string)(this[this.tableOrg.nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'name\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.nameColumn] = value;
                }
            }

            public string shortlat {
                get {
                    try {
                        return ((string)(this[this.tableOrg.shortlatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'shortlat\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.shortlatColumn] = value;
                }
            }

            public string OrgAccess {
                get {
                    try {
                        return ((string)(this[this.tableOrg.OrgAccessColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OrgAccess\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.OrgAccessColumn] = value;
                }
            }

            public string OrgUcType {
                get {
                    try {
                        return ((string)(this[this.tableOrg.OrgUcTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OrgUcType\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.OrgUcTypeColumn] = value;
                }
            }

            public string PFUPILG {
                get {
                    try {
                        return ((string)(this[this.tableOrg.PFUPILGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUPILG\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.PFUPILGColumn] = value;
                }
            }

            public global::System.DateTime DATEBEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrg.DATEBEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEBEG\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.DATEBEGColumn] = value;
                }
            }

            public string jur {
                get {
                    try {
                        return ((string)(this[this.tableOrg.jurColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'jur\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.jurColumn] = value;
                }
            }

            public global::System.DateTime GOVREGDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrg.GOVREGDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GOVREGDATE\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.GOVREGDATEColumn] = value;
                }
            }

            public string FK_Org_ParentTable {
                get {
                    try {
                        return ((string)(this[this.tableOrg.FK_Org_ParentTableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FK_Org_ParentTable\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.FK_Org_ParentTableColumn] = value;
                }
            }

            public string OrgName {
                get {
                    try {
                        return ((string)(this[this.tableOrg.OrgNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OrgName\' в таблице \'Org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrg.OrgNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IscodeNull() {
                return this.IsNull(this.tableOrg.codeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetcodeNull() {
                this[this.tableOrg.codeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdeptNull() {
                return this.IsNull(this.tableOrg.deptColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdeptNull() {
                this[this.tableOrg.deptColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsedrpouNull() {
                return this.IsNull(this.tableOrg.edrpouColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetedrpouNull() {
                this[this.tableOrg.edrpouColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsshortnameNull() {
                return this.IsNull(this.tableOrg.shortnameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetshortnameNull() {
                this[this.tableOrg.shortnameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsnameNull() {
                return this.IsNull(this.tableOrg.nameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetnameNull() {
                this[this.tableOrg.nameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsshortlatNull() {
                return this.IsNull(this.tableOrg.shortlatColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetshortlatNull() {
                this[this.tableOrg.shortlatColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOrgAccessNull() {
                return this.IsNull(this.tableOrg.OrgAccessColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOrgAccessNull() {
                this[this.tableOrg.OrgAccessColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOrgUcTypeNull() {
                return this.IsNull(this.tableOrg.OrgUcTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOrgUcTypeNull() {
                this[this.tableOrg.OrgUcTypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUPILGNull() {
                return this.IsNull(this.tableOrg.PFUPILGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUPILGNull() {
                this[this.tableOrg.PFUPILGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEBEGNull() {
                return this.IsNull(this.tableOrg.DATEBEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEBEGNull() {
                this[this.tableOrg.DATEBEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsjurNull() {
                return this.IsNull(this.tableOrg.jurColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetjurNull() {
                this[this.tableOrg.jurColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGOVREGDATENull() {
                return this.IsNull(this.tableOrg.GOVREGDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGOVREGDATENull() {
                this[this.tableOrg.GOVREGDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFK_Org_ParentTableNull() {
                return this.IsNull(this.tableOrg.FK_Org_ParentTableColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFK_Org_ParentTableNull() {
                this[this.tableOrg.FK_Org_ParentTableColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOrgNameNull() {
                return this.IsNull(this.tableOrg.OrgNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOrgNameNull() {
                this[this.tableOrg.OrgNameColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDPARTNACCExRow : global::System.Data.DataRow {

            private RDPARTNACCExDataTable tableRDPARTNACCEx;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDPARTNACCExRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDPARTNACCEx = ((RDPARTNACCExDataTable)(this.Table));
            }

            public string EDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableRDPARTNACCEx.EDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EDRPOU\' в таблице \'RDPARTNACCEx\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPARTNACCEx.EDRPOUColumn] = value;
                }
            }

            public string DEPT {
                get {
                    try {
                        return ((string)(this[this.tableRDPARTNACCEx.DEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPT\' в таблице \'RDPARTNACCEx\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPARTNACCEx.DEPTColumn] = value;
                }
            }

            public long IDPARTNER {
                get {
                    try {
                        return ((long)(this[this.tableRDPARTNACCEx.IDPARTNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDPARTNER\' в таблице \'RDPARTNACCEx\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPARTNACCEx.IDPARTNERColumn] = value;
                }
            }

            public long IDROLE {
                get {
                    try {
                        return ((long)(this[this.tableRDPARTNACCEx.IDROLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDROLE\' в таблице \'RDPARTNACCEx\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPARTNACCEx.IDROLEColumn] = value;
                }
            }

            public string ENABLED {
                get {
                    try {
                        return ((string)(this[this.tableRDPARTNACCEx.ENABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ENABLED\' в таблице \'RDPARTNACCEx\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPARTNACCEx.ENABLEDColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableRDPARTNACCEx.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'RDPARTNACCEx\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPARTNACCEx.NAMEColumn] = value;
                }
            }

            public string EXISTENTRY {
                get {
                    try {
                        return ((string)(this[this.tableRDPARTNACCEx.EXISTENTRYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXISTENTRY\' в таблице \'RDPARTNACCEx\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPARTNACCEx.EXISTENTRYColumn] = value;
                }
            }

            public string IPN {
                get {
                    try {
                        return ((string)(this[this.tableRDPARTNACCEx.IPNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IPN\' в таблице \'RDPARTNACCEx\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPARTNACCEx.IPNColumn] = value;
                }
            }

            public string RSTINDEX {
                get {
                    try {
                        return ((string)(this[this.tableRDPARTNACCEx.RSTINDEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSTINDEX\' в таблице \'RDPARTNACCEx\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDPARTNACCEx.RSTINDEXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEDRPOUNull() {
                return this.IsNull(this.tableRDPARTNACCEx.EDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEDRPOUNull() {
                this[this.tableRDPARTNACCEx.EDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPTNull() {
                return this.IsNull(this.tableRDPARTNACCEx.DEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPTNull() {
                this[this.tableRDPARTNACCEx.DEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARTNERNull() {
                return this.IsNull(this.tableRDPARTNACCEx.IDPARTNERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARTNERNull() {
                this[this.tableRDPARTNACCEx.IDPARTNERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDROLENull() {
                return this.IsNull(this.tableRDPARTNACCEx.IDROLEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDROLENull() {
                this[this.tableRDPARTNACCEx.IDROLEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsENABLEDNull() {
                return this.IsNull(this.tableRDPARTNACCEx.ENABLEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetENABLEDNull() {
                this[this.tableRDPARTNACCEx.ENABLEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableRDPARTNACCEx.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableRDPARTNACCEx.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXISTENTRYNull() {
                return this.IsNull(this.tableRDPARTNACCEx.EXISTENTRYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXISTENTRYNull() {
                this[this.tableRDPARTNACCEx.EXISTENTRYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIPNNull() {
                return this.IsNull(this.tableRDPARTNACCEx.IPNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIPNNull() {
                this[this.tableRDPARTNACCEx.IPNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSTINDEXNull() {
                return this.IsNull(this.tableRDPARTNACCEx.RSTINDEXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSTINDEXNull() {
                this[this.tableRDPARTNACCEx.RSTINDEXColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class rel_user_role_orgRow : global::System.Data.DataRow {

            private rel_user_role_orgDataTable tablerel_user_role_org;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal rel_user_role_orgRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablerel_user_role_org = ((rel_user_role_orgDataTable)(this.Table));
            }

            public long idorg {
                get {
                    try {
                        return ((long)(this[this.tablerel_user_role_org.idorgColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'idorg\' в таблице \'rel_user_role_org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablerel_user_role_org.idorgColumn] = value;
                }
            }

            public long idrole {
                get {
                    try {
                        return ((long)(this[this.tablerel_user_role_org.idroleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'idrole\' в таблице \'rel_user_role_org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablerel_user_role_org.idroleColumn] = value;
                }
            }

            public long iduser {
                get {
                    try {
                        return ((long)(this[this.tablerel_user_role_org.iduserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'iduser\' в таблице \'rel_user_role_org\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablerel_user_role_org.iduserColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsidorgNull() {
                return this.IsNull(this.tablerel_user_role_org.idorgColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetidorgNull() {
                this[this.tablerel_user_role_org.idorgColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsidroleNull() {
                return this.IsNull(this.tablerel_user_role_org.idroleColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetidroleNull() {
                this[this.tablerel_user_role_org.idroleColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsiduserNull() {
                return this.IsNull(this.tablerel_user_role_org.iduserColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetiduserNull() {
                this[this.tablerel_user_role_org.iduserColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RelationsRoleGroupRow : global::System.Data.DataRow {

            private RelationsRoleGroupDataTable tableRelationsRoleGroup;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RelationsRoleGroupRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRelationsRoleGroup = ((RelationsRoleGroupDataTable)(this.Table));
            }

            public long idgroup {
                get {
                    try {
                        return ((long)(this[this.tableRelationsRoleGroup.idgroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'idgroup\' в таблице \'RelationsRoleGroup\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRelationsRoleGroup.idgroupColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsidgroupNull() {
                return this.IsNull(this.tableRelationsRoleGroup.idgroupColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetidgroupNull() {
                this[this.tableRelationsRoleGroup.idgroupColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RelationsRoleUserRow : global::System.Data.DataRow {

            private RelationsRoleUserDataTable tableRelationsRoleUser;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RelationsRoleUserRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRelationsRoleUser = ((RelationsRoleUserDataTable)(this.Table));
            }

            public long iduser {
                get {
                    try {
                        return ((long)(this[this.tableRelationsRoleUser.iduserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'iduser\' в таблице \'RelationsRoleUser\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRelationsRoleUser.iduserColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsiduserNull() {
                return this.IsNull(this.tableRelationsRoleUser.iduserColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetiduserNull() {
                this[this.tableRelationsRoleUser.iduserColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RoleCustRow : global::System.Data.DataRow {

            private RoleCustDataTable tableRoleCust;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RoleCustRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRoleCust = ((RoleCustDataTable)(this.Table));
            }

            public long code {
                get {
                    try {
                        return ((long)(this[this.tableRoleCust.codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'code\' в таблице \'RoleCust\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRoleCust.codeColumn] = value;
                }
            }

            public string name {
                get {
                    try {
                        return ((string)(this[this.tableRoleCust.nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'name\' в таблице \'RoleCust\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRoleCust.nameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IscodeNull() {
                return this.IsNull(this.tableRoleCust.codeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetcodeNull() {
                this[this.tableRoleCust.codeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsnameNull() {
                return this.IsNull(this.tableRoleCust.nameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetnameNull() {
                this[this.tableRoleCust.nameColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class STORAGE_ACCRow : global::System.Data.DataRow {

            private STORAGE_ACCDataTable tableSTORAGE_ACC;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal STORAGE_ACCRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableSTORAGE_ACC = ((STORAGE_ACCDataTable)(this.Table));
            }

            public long IDROLE {
                get {
                    try {
                        return ((long)(this[this.tableSTORAGE_ACC.IDROLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDROLE\' в таблице \'STORAGE_ACC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSTORAGE_ACC.IDROLEColumn] = value;
                }
            }

            public string ENABLED {
                get {
                    try {
                        return ((string)(this[this.tableSTORAGE_ACC.ENABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ENABLED\' в таблице \'STORAGE_ACC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSTORAGE_ACC.ENABLEDColumn] = value;
                }
            }

            public string STORAGE_NUM {
                get {
                    try {
                        return ((string)(this[this.tableSTORAGE_ACC.STORAGE_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STORAGE_NUM\' в таблице \'STORAGE_ACC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSTORAGE_ACC.STORAGE_NUMColumn] = value;
                }
            }

            public string STORAGE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableSTORAGE_ACC.STORAGE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STORAGE_NAME\' в таблице \'STORAGE_ACC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSTORAGE_ACC.STORAGE_NAMEColumn] = value;
                }
            }

            public string EXISTENTRY {
                get {
                    try {
                        return ((string)(this[this.tableSTORAGE_ACC.EXISTENTRYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXISTENTRY\' в таблице \'STORAGE_ACC\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableSTORAGE_ACC.EXISTENTRYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDROLENull() {
                return this.IsNull(this.tableSTORAGE_ACC.IDROLEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDROLENull() {
                this[this.tableSTORAGE_ACC.IDROLEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsENABLEDNull() {
                return this.IsNull(this.tableSTORAGE_ACC.ENABLEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetENABLEDNull() {
                this[this.tableSTORAGE_ACC.ENABLEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTORAGE_NUMNull() {
                return this.IsNull(this.tableSTORAGE_ACC.STORAGE_NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTORAGE_NUMNull() {
                this[this.tableSTORAGE_ACC.STORAGE_NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTORAGE_NAMENull() {
                return this.IsNull(this.tableSTORAGE_ACC.STORAGE_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTORAGE_NAMENull() {
                this[this.tableSTORAGE_ACC.STORAGE_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXISTENTRYNull() {
                return this.IsNull(this.tableSTORAGE_ACC.EXISTENTRYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXISTENTRYNull() {
                this[this.tableSTORAGE_ACC.EXISTENTRYColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FormRow : global::System.Data.DataRow {

            private FormDataTable tableForm;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FormRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableForm = ((FormDataTable)(this.Table));
            }

            public bool BanForm {
                get {
                    try {
                        return ((bool)(this[this.tableForm.BanFormColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BanForm\' в таблице \'Form\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm.BanFormColumn] = value;
                }
            }

            public long Code {
                get {
                    try {
                        return ((long)(this[this.tableForm.CodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'Code\' в таблице \'Form\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm.CodeColumn] = value;
                }
            }

            public short Grp {
                get {
                    try {
                        return ((short)(this[this.tableForm.GrpColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'Grp\' в таблице \'Form\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm.GrpColumn] = value;
                }
            }

            public string GrpCode {
                get {
                    try {
                        return ((string)(this[this.tableForm.GrpCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GrpCode\' в таблице \'Form\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm.GrpCodeColumn] = value;
                }
            }

            public bool ReadForm {
                get {
                    try {
                        return ((bool)(this[this.tableForm.ReadFormColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ReadForm\' в таблице \'Form\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableForm.ReadFormColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBanFormNull() {
                return this.IsNull(this.tableForm.BanFormColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBanFormNull() {
                this[this.tableForm.BanFormColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCodeNull() {
                return this.IsNull(this.tableForm.CodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCodeNull() {
                this[this.tableForm.CodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGrpNull() {
                return this.IsNull(this.tableForm.GrpColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGrpNull() {
                this[this.tableForm.GrpColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGrpCodeNull() {
                return this.IsNull(this.tableForm.GrpCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGrpCodeNull() {
                this[this.tableForm.GrpCodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsReadFormNull() {
                return this.IsNull(this.tableForm.ReadFormColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetReadFormNull() {
                this[this.tableForm.ReadFormColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RDAccessRow : global::System.Data.DataRow {

            private RDAccessDataTable tableRDAccess;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RDAccessRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRDAccess = ((RDAccessDataTable)(this.Table));
            }

            public string CHARCODE {
                get {
                    return ((string)(this[this.tableRDAccess.CHARCODEColumn]));
                }
                set {
                    this[this.tableRDAccess.CHARCODEColumn] = value;
                }
            }

            public long IDROLE {
                get {
                    try {
                        return ((long)(this[this.tableRDAccess.IDROLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDROLE\' в таблице \'RDAccess\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAccess.IDROLEColumn] = value;
                }
            }

            public short RESTRICTKIND {
                get {
                    try {
                        return ((short)(this[this.tableRDAccess.RESTRICTKINDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RESTRICTKIND\' в таблице \'RDAccess\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAccess.RESTRICTKINDColumn] = value;
                }
            }

            public short ISSYSTMPL {
                get {
                    return ((short)(this[this.tableRDAccess.ISSYSTMPLColumn]));
                }
                set {
                    this[this.tableRDAccess.ISSYSTMPLColumn] = value;
                }
            }

            public short SDOC {
                get {
                    return ((short)(this[this.tableRDAccess.SDOCColumn]));
                }
                set {
                    this[this.tableRDAccess.SDOCColumn] = value;
                }
            }

            public int TMPLGRPCNT {
                get {
                    try {
                        return ((int)(this[this.tableRDAccess.TMPLGRPCNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TMPLGRPCNT\' в таблице \'RDAccess\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRDAccess.TMPLGRPCNTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDROLENull() {
                return this.IsNull(this.tableRDAccess.IDROLEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDROLENull() {
                this[this.tableRDAccess.IDROLEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRESTRICTKINDNull() {
                return this.IsNull(this.tableRDAccess.RESTRICTKINDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRESTRICTKINDNull() {
                this[this.tableRDAccess.RESTRICTKINDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTMPLGRPCNTNull() {
                return this.IsNull(this.tableRDAccess.TMPLGRPCNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTMPLGRPCNTNull() {
                this[this.tableRDAccess.TMPLGRPCNTColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class IUserRowChangeEvent : global::System.EventArgs {

            private IUserRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public IUserRowChangeEvent(IUserRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public IUserRow Row {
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
        public class OrgRowChangeEvent : global::System.EventArgs {

            private OrgRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OrgRowChangeEvent(OrgRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public OrgRow Row {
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
        public class RDPARTNACCExRowChangeEvent : global::System.EventArgs {

            private RDPARTNACCExRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDPARTNACCExRowChangeEvent(RDPARTNACCExRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDPARTNACCExRow Row {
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
        public class rel_user_role_orgRowChangeEvent : global::System.EventArgs {

            private rel_user_role_orgRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public rel_user_role_orgRowChangeEvent(rel_user_role_orgRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public rel_user_role_orgRow Row {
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
        public class RelationsRoleGroupRowChangeEvent : global::System.EventArgs {

            private RelationsRoleGroupRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RelationsRoleGroupRowChangeEvent(RelationsRoleGroupRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RelationsRoleGroupRow Row {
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
        public class RelationsRoleUserRowChangeEvent : global::System.EventArgs {

            private RelationsRoleUserRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RelationsRoleUserRowChangeEvent(RelationsRoleUserRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RelationsRoleUserRow Row {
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
        public class RoleCustRowChangeEvent : global::System.EventArgs {

            private RoleCustRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RoleCustRowChangeEvent(RoleCustRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RoleCustRow Row {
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
        public class STORAGE_ACCRowChangeEvent : global::System.EventArgs {

            private STORAGE_ACCRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public STORAGE_ACCRowChangeEvent(STORAGE_ACCRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public STORAGE_ACCRow Row {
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
        public class FormRowChangeEvent : global::System.EventArgs {

            private FormRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FormRowChangeEvent(FormRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FormRow Row {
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
        public class RDAccessRowChangeEvent : global::System.EventArgs {

            private RDAccessRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RDAccessRowChangeEvent(RDAccessRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RDAccessRow Row {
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
