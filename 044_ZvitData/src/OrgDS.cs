namespace ZvitData {
    public partial class OrgDS {

        public class HBLICENSERow : System.Data.DataRow {

            private HBLICENSEDataTable tableHBLICENSE;

            public long CODE {
                get {
                    return ((long)(this[this.tableHBLICENSE.CODEColumn]));
                }
                set {
                    this[this.tableHBLICENSE.CODEColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableHBLICENSE.IDORGColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'HBLICENSE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBLICENSE.IDORGColumn] = value;
                }
            }

            public string NUM {
                get {
                    try {
                        return ((string)(this[this.tableHBLICENSE.NUMColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'HBLICENSE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBLICENSE.NUMColumn] = value;
                }
            }

            public System.DateTime DATEBEG {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableHBLICENSE.DATEBEGColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'DATEBEG\' в таблице \'HBLICENSE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBLICENSE.DATEBEGColumn] = value;
                }
            }

            public System.DateTime DATEEND {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableHBLICENSE.DATEENDColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'DATEEND\' в таблице \'HBLICENSE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBLICENSE.DATEENDColumn] = value;
                }
            }

            public string KVEDNUMS {
                get {
                    try {
                        return ((string)(this[this.tableHBLICENSE.KVEDNUMSColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'KVEDNUMS\' в таблице \'HBLICENSE\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBLICENSE.KVEDNUMSColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBLICENSERow(System.Data.DataRowBuilder rb) : base(rb) {
                this.tableHBLICENSE = ((HBLICENSEDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableHBLICENSE.IDORGColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableHBLICENSE.IDORGColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableHBLICENSE.NUMColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableHBLICENSE.NUMColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEBEGNull() {
                return this.IsNull(this.tableHBLICENSE.DATEBEGColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEBEGNull() {
                this[this.tableHBLICENSE.DATEBEGColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEENDNull() {
                return this.IsNull(this.tableHBLICENSE.DATEENDColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEENDNull() {
                this[this.tableHBLICENSE.DATEENDColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVEDNUMSNull() {
                return this.IsNull(this.tableHBLICENSE.KVEDNUMSColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVEDNUMSNull() {
                this[this.tableHBLICENSE.KVEDNUMSColumn] = System.Convert.DBNull;
            }
        }


        public class HBLICCONRow : System.Data.DataRow {

            private HBLICCONDataTable tableHBLICCON;

            public long CODE {
                get {
                    return ((long)(this[this.tableHBLICCON.CODEColumn]));
                }
                set {
                    this[this.tableHBLICCON.CODEColumn] = value;
                }
            }

            public long IDLICENSE {
                get {
                    try {
                        return ((long)(this[this.tableHBLICCON.IDLICENSEColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'IDLICENSE\' в таблице \'HBLICCON\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBLICCON.IDLICENSEColumn] = value;
                }
            }

            public long IDKVED {
                get {
                    try {
                        return ((long)(this[this.tableHBLICCON.IDKVEDColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'IDKVED\' в таблице \'HBLICCON\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBLICCON.IDKVEDColumn] = value;
                }
            }

            public string KVEDNUM {
                get {
                    try {
                        return ((string)(this[this.tableHBLICCON.KVEDNUMColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'KVEDNUM\' в таблице \'HBLICCON\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBLICCON.KVEDNUMColumn] = value;
                }
            }

            public string KVEDNAME {
                get {
                    try {
                        return ((string)(this[this.tableHBLICCON.KVEDNAMEColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'KVEDNAME\' в таблице \'HBLICCON\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableHBLICCON.KVEDNAMEColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBLICCONRow(System.Data.DataRowBuilder rb) : base(rb) {
                this.tableHBLICCON = ((HBLICCONDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDLICENSENull() {
                return this.IsNull(this.tableHBLICCON.IDLICENSEColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDLICENSENull() {
                this[this.tableHBLICCON.IDLICENSEColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDKVEDNull() {
                return this.IsNull(this.tableHBLICCON.IDKVEDColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDKVEDNull() {
                this[this.tableHBLICCON.IDKVEDColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVEDNUMNull() {
                return this.IsNull(this.tableHBLICCON.KVEDNUMColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVEDNUMNull() {
                this[this.tableHBLICCON.KVEDNUMColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVEDNAMENull() {
                return this.IsNull(this.tableHBLICCON.KVEDNAMEColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVEDNAMENull() {
                this[this.tableHBLICCON.KVEDNAMEColumn] = System.Convert.DBNull;
            }
        }


        public class ABFOLDERSRow : System.Data.DataRow {

            private ABFOLDERSDataTable tableABFOLDERS;

            public long CODE {
                get {
                    return ((long)(this[this.tableABFOLDERS.CODEColumn]));
                }
                set {
                    this[this.tableABFOLDERS.CODEColumn] = value;
                }
            }

            public long IDPARENT {
                get {
                    try {
                        return ((long)(this[this.tableABFOLDERS.IDPARENTColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'IDPARENT\' в таблице \'ABFOLDERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableABFOLDERS.IDPARENTColumn] = value;
                }
            }

            public string FOLDERNAME {
                get {
                    try {
                        return ((string)(this[this.tableABFOLDERS.FOLDERNAMEColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'FOLDERNAME\' в таблице \'ABFOLDERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableABFOLDERS.FOLDERNAMEColumn] = value;
                }
            }

            public ABFOLDERSRow ABFOLDERSRowParent {
                get {
                    return ((ABFOLDERSRow)(this.GetParentRow(this.Table.ParentRelations["ABFOLDERS_ABFOLDERS"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ABFOLDERS_ABFOLDERS"]);
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ABFOLDERSRow(System.Data.DataRowBuilder rb) : base(rb) {
                this.tableABFOLDERS = ((ABFOLDERSDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDPARENTNull() {
                return this.IsNull(this.tableABFOLDERS.IDPARENTColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDPARENTNull() {
                this[this.tableABFOLDERS.IDPARENTColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFOLDERNAMENull() {
                return this.IsNull(this.tableABFOLDERS.FOLDERNAMEColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFOLDERNAMENull() {
                this[this.tableABFOLDERS.FOLDERNAMEColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ABFOLDERSRow[] GetABFOLDERSRows() {
                if ((this.Table.ChildRelations["ABFOLDERS_ABFOLDERS"] == null)) {
                    return new ABFOLDERSRow[0];
                }
                else {
                    return ((ABFOLDERSRow[])(this.GetChildRows(this.Table.ChildRelations["ABFOLDERS_ABFOLDERS"])));
                }
            }
        }


        public class CheckedOrgSLRow : System.Data.DataRow {

            private CheckedOrgSLDataTable tableCheckedOrgSL;

            public bool _checked {
                get {
                    try {
                        return ((bool)(this[this.tableCheckedOrgSL.checkedColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'checked\' в таблице \'CheckedOrgSL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckedOrgSL.checkedColumn] = value;
                }
            }

            public long org_id {
                get {
                    return ((long)(this[this.tableCheckedOrgSL.org_idColumn]));
                }
                set {
                    this[this.tableCheckedOrgSL.org_idColumn] = value;
                }
            }

            public string org_edrpou {
                get {
                    try {
                        return ((string)(this[this.tableCheckedOrgSL.org_edrpouColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'org_edrpou\' в таблице \'CheckedOrgSL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckedOrgSL.org_edrpouColumn] = value;
                }
            }

            public string org_dept {
                get {
                    try {
                        return ((string)(this[this.tableCheckedOrgSL.org_deptColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'org_dept\' в таблице \'CheckedOrgSL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckedOrgSL.org_deptColumn] = value;
                }
            }

            public string org_shortname {
                get {
                    try {
                        return ((string)(this[this.tableCheckedOrgSL.org_shortnameColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'org_shortname\' в таблице \'CheckedOrgSL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckedOrgSL.org_shortnameColumn] = value;
                }
            }

            public string org_name {
                get {
                    try {
                        return ((string)(this[this.tableCheckedOrgSL.org_nameColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'org_name\' в таблице \'CheckedOrgSL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCheckedOrgSL.org_nameColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CheckedOrgSLRow(System.Data.DataRowBuilder rb) : base(rb) {
                this.tableCheckedOrgSL = ((CheckedOrgSLDataTable)(this.Table));
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Is_checkedNull() {
                return this.IsNull(this.tableCheckedOrgSL.checkedColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void Set_checkedNull() {
                this[this.tableCheckedOrgSL.checkedColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Isorg_edrpouNull() {
                return this.IsNull(this.tableCheckedOrgSL.org_edrpouColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void Setorg_edrpouNull() {
                this[this.tableCheckedOrgSL.org_edrpouColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Isorg_deptNull() {
                return this.IsNull(this.tableCheckedOrgSL.org_deptColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void Setorg_deptNull() {
                this[this.tableCheckedOrgSL.org_deptColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Isorg_shortnameNull() {
                return this.IsNull(this.tableCheckedOrgSL.org_shortnameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void Setorg_shortnameNull() {
                this[this.tableCheckedOrgSL.org_shortnameColumn] = System.Convert.DBNull;
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool Isorg_nameNull() {
                return this.IsNull(this.tableCheckedOrgSL.org_nameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void Setorg_nameNull() {
                this[this.tableCheckedOrgSL.org_nameColumn] = System.Convert.DBNull;
            }
        }


        public partial class ORGNPFRow : System.Data.DataRow {

            private ORGNPFDataTable tableORGNPF;

            [System.Diagnostics.DebuggerNonUserCode()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGNPFRow(System.Data.DataRowBuilder rb) : base(rb) {
                this.tableORGNPF = ((ORGNPFDataTable)(this.Table));
            }

            public long CODE {
                get {
                    return ((long)(this[this.tableORGNPF.CODEColumn]));
                }
                set {
                    this[this.tableORGNPF.CODEColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableORGNPF.IDORGColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'ORGNPF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGNPF.IDORGColumn] = value;
                }
            }

            public string NAMENPF {
                get {
                    try {
                        return ((string)(this[this.tableORGNPF.NAMENPFColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'NAMENPF\' в таблице \'ORGNPF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGNPF.NAMENPFColumn] = value;
                }
            }

            public string EDRPOUNPF {
                get {
                    try {
                        return ((string)(this[this.tableORGNPF.EDRPOUNPFColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'EDRPOUNPF\' в таблице \'ORGNPF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGNPF.EDRPOUNPFColumn] = value;
                }
            }

            public string ADRNPF {
                get {
                    try {
                        return ((string)(this[this.tableORGNPF.ADRNPFColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'ADRNPF\' в таблице \'ORGNPF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGNPF.ADRNPFColumn] = value;
                }
            }

            public string TELCODENPF {
                get {
                    try {
                        return ((string)(this[this.tableORGNPF.TELCODENPFColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'TELCODENPF\' в таблице \'ORGNPF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGNPF.TELCODENPFColumn] = value;
                }
            }

            public string TELNUMNPF {
                get {
                    try {
                        return ((string)(this[this.tableORGNPF.TELNUMNPFColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'TELNUMNPF\' в таблице \'ORGNPF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGNPF.TELNUMNPFColumn] = value;
                }
            }

            public string FAXNPF {
                get {
                    try {
                        return ((string)(this[this.tableORGNPF.FAXNPFColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'FAXNPF\' в таблице \'ORGNPF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGNPF.FAXNPFColumn] = value;
                }
            }

            public string EMAILNPF {
                get {
                    try {
                        return ((string)(this[this.tableORGNPF.EMAILNPFColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'EMAILNPF\' в таблице \'ORGNPF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGNPF.EMAILNPFColumn] = value;
                }
            }

            public string WEBSITENPF {
                get {
                    try {
                        return ((string)(this[this.tableORGNPF.WEBSITENPFColumn]));
                    } catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("Значение для столбца \'WEBSITENPF\' в таблице \'ORGNPF\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGNPF.WEBSITENPFColumn] = value;
                }
            }
        }
      
    }
}
