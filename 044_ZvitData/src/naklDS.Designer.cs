namespace ZvitData {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class NaklDS : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class FJ1201501_MAINDataTable : global::System.Data.TypedTableBase<FJ1201501_MAINRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_MAINRow AddFJ1201501_MAINRow(long CARDCODE, decimal RECNO, string FIRM_NAME, string FIRM_INN, string FIRM_SRPNDS, System.DateTime N1, System.DateTime N2, string N3, decimal A1_6, decimal A1_7, decimal A1_8, decimal A1_9, decimal A1_10, decimal A1_11, decimal A1_12, decimal A1_13, decimal A1_14, decimal A2_7, decimal A2_8, decimal A2_9, decimal A2_10, decimal A2_11, string FIRM_EDRPOU, string REP_KS, decimal FIRM_STFOND, decimal A2_6, decimal REP_NYEAR, string FIRM_ADR, decimal KV, decimal MN, string NUMDOC, decimal RSTTYPE, decimal R0G1S, decimal R0G2S, decimal R0G3S, decimal R0G4, decimal R0G5, long CODE, string N4, double A3_6, double A3_7, double A3_8, double A3_9, double A3_10, double A3_11, double A3_12, double A3_13, double A3_14, double A4_6, double A4_7, double A4_8, double A4_9, double A4_10, double A4_11, int TAB1ROWCOUNT, int TAB2ROWCOUNT, int HZ, int HZN, int HNP, System.DateTime REP_DATE, string RUK, string BUH, string FIZ, string FIRM_RUKINN, string FIRM_BUHINN, string FIRM_RUK, string FIRM_BUH, decimal A2_13, double A4_13, int HKV, decimal A2_71, decimal A2_81, decimal A2_14, double A4_71, double A4_81, double A4_14, double A1_61, decimal A1_71, decimal A1_81, decimal A1_72, decimal A1_82, double A3_61, double A3_71, double A3_81, double A3_72, double A3_82, decimal A1_91, decimal A1_101, decimal A1_111, decimal A1_121, double A3_91, double A3_101, double A3_111, double A3_121, double A1_90, double A1_100, double A1_110, double A1_120, double A3_90, double A3_100, double A3_110, double A3_120, decimal A1_73, decimal A1_83, decimal A2_73, decimal A2_83, double A3_73, double A3_83, double A4_73, double A4_83) {
                FJ1201501_MAINRow rowFJ1201501_MAINRow = ((FJ1201501_MAINRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CARDCODE,
                        RECNO,
                        FIRM_NAME,
                        FIRM_INN,
                        FIRM_SRPNDS,
                        N1,
                        N2,
                        N3,
                        A1_6,
                        A1_7,
                        A1_8,
                        A1_9,
                        A1_10,
                        A1_11,
                        A1_12,
                        A1_13,
                        A1_14,
                        A2_7,
                        A2_8,
                        A2_9,
                        A2_10,
                        A2_11,
                        FIRM_EDRPOU,
                        REP_KS,
                        FIRM_STFOND,
                        A2_6,
                        REP_NYEAR,
                        FIRM_ADR,
                        KV,
                        MN,
                        NUMDOC,
                        RSTTYPE,
                        R0G1S,
                        R0G2S,
                        R0G3S,
                        R0G4,
                        R0G5,
                        CODE,
                        N4,
                        A3_6,
                        A3_7,
                        A3_8,
                        A3_9,
                        A3_10,
                        A3_11,
                        A3_12,
                        A3_13,
                        A3_14,
                        A4_6,
                        A4_7,
                        A4_8,
                        A4_9,
                        A4_10,
                        A4_11,
                        TAB1ROWCOUNT,
                        TAB2ROWCOUNT,
                        HZ,
                        HZN,
                        HNP,
                        REP_DATE,
                        RUK,
                        BUH,
                        FIZ,
                        FIRM_RUKINN,
                        FIRM_BUHINN,
                        FIRM_RUK,
                        FIRM_BUH,
                        A2_13,
                        A4_13,
                        HKV,
                        A2_71,
                        A2_81,
                        A2_14,
                        A4_71,
                        A4_81,
                        A4_14,
                        A1_61,
                        A1_71,
                        A1_81,
                        A1_72,
                        A1_82,
                        A3_61,
                        A3_71,
                        A3_81,
                        A3_72,
                        A3_82,
                        A1_91,
                        A1_101,
                        A1_111,
                        A1_121,
                        A3_91,
                        A3_101,
                        A3_111,
                        A3_121,
                        A1_90,
                        A1_100,
                        A1_110,
                        A1_120,
                        A3_90,
                        A3_100,
                        A3_110,
                        A3_120,
                        A1_73,
                        A1_83,
                        A2_73,
                        A2_83,
                        A3_73,
                        A3_83,
                        A4_73,
                        A4_83};
                rowFJ1201501_MAINRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFJ1201501_MAINRow);
                return rowFJ1201501_MAINRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FJ1201501_MAINDataTable cln = ((FJ1201501_MAINDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FJ1201501_MAINDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnRECNO = base.Columns["RECNO"];
                this.columnFIRM_NAME = base.Columns["FIRM_NAME"];
                this.columnFIRM_INN = base.Columns["FIRM_INN"];
                this.columnFIRM_SRPNDS = base.Columns["FIRM_SRPNDS"];
                this.columnN1 = base.Columns["N1"];
                this.columnN2 = base.Columns["N2"];
                this.columnN3 = base.Columns["N3"];
                this.columnA1_6 = base.Columns["A1_6"];
                this.columnA1_7 = base.Columns["A1_7"];
                this.columnA1_8 = base.Columns["A1_8"];
                this.columnA1_9 = base.Columns["A1_9"];
                this.columnA1_10 = base.Columns["A1_10"];
                this.columnA1_11 = base.Columns["A1_11"];
                this.columnA1_12 = base.Columns["A1_12"];
                this.columnA1_13 = base.Columns["A1_13"];
                this.columnA1_14 = base.Columns["A1_14"];
                this.columnA2_7 = base.Columns["A2_7"];
                this.columnA2_8 = base.Columns["A2_8"];
                this.columnA2_9 = base.Columns["A2_9"];
                this.columnA2_10 = base.Columns["A2_10"];
                this.columnA2_11 = base.Columns["A2_11"];
                this.columnFIRM_EDRPOU = base.Columns["FIRM_EDRPOU"];
                this.columnREP_KS = base.Columns["REP_KS"];
                this.columnFIRM_STFOND = base.Columns["FIRM_STFOND"];
                this.columnA2_6 = base.Columns["A2_6"];
                this.columnREP_NYEAR = base.Columns["REP_NYEAR"];
                this.columnFIRM_ADR = base.Columns["FIRM_ADR"];
                this.columnKV = base.Columns["KV"];
                this.columnMN = base.Columns["MN"];
                this.columnNUMDOC = base.Columns["NUMDOC"];
                this.columnRSTTYPE = base.Columns["RSTTYPE"];
                this.columnR0G1S = base.Columns["R0G1S"];
                this.columnR0G2S = base.Columns["R0G2S"];
                this.columnR0G3S = base.Columns["R0G3S"];
                this.columnR0G4 = base.Columns["R0G4"];
                this.columnR0G5 = base.Columns["R0G5"];
                this.columnCODE = base.Columns["CODE"];
                this.columnN4 = base.Columns["N4"];
                this.columnA3_6 = base.Columns["A3_6"];
                this.columnA3_7 = base.Columns["A3_7"];
                this.columnA3_8 = base.Columns["A3_8"];
                this.columnA3_9 = base.Columns["A3_9"];
                this.columnA3_10 = base.Columns["A3_10"];
                this.columnA3_11 = base.Columns["A3_11"];
                this.columnA3_12 = base.Columns["A3_12"];
                this.columnA3_13 = base.Columns["A3_13"];
                this.columnA3_14 = base.Columns["A3_14"];
                this.columnA4_6 = base.Columns["A4_6"];
                this.columnA4_7 = base.Columns["A4_7"];
                this.columnA4_8 = base.Columns["A4_8"];
                this.columnA4_9 = base.Columns["A4_9"];
                this.columnA4_10 = base.Columns["A4_10"];
                this.columnA4_11 = base.Columns["A4_11"];
                this.columnTAB1ROWCOUNT = base.Columns["TAB1ROWCOUNT"];
                this.columnTAB2ROWCOUNT = base.Columns["TAB2ROWCOUNT"];
                this.columnHZ = base.Columns["HZ"];
                this.columnHZN = base.Columns["HZN"];
                this.columnHNP = base.Columns["HNP"];
                this.columnREP_DATE = base.Columns["REP_DATE"];
                this.columnRUK = base.Columns["RUK"];
                this.columnBUH = base.Columns["BUH"];
                this.columnFIZ = base.Columns["FIZ"];
                this.columnFIRM_RUKINN = base.Columns["FIRM_RUKINN"];
                this.columnFIRM_BUHINN = base.Columns["FIRM_BUHINN"];
                this.columnFIRM_RUK = base.Columns["FIRM_RUK"];
                this.columnFIRM_BUH = base.Columns["FIRM_BUH"];
                this.columnA2_13 = base.Columns["A2_13"];
                this.columnA4_13 = base.Columns["A4_13"];
                this.columnHKV = base.Columns["HKV"];
                this.columnA2_71 = base.Columns["A2_71"];
                this.columnA2_81 = base.Columns["A2_81"];
                this.columnA2_14 = base.Columns["A2_14"];
                this.columnA4_71 = base.Columns["A4_71"];
                this.columnA4_81 = base.Columns["A4_81"];
                this.columnA4_14 = base.Columns["A4_14"];
                this.columnA1_61 = base.Columns["A1_61"];
                this.columnA1_71 = base.Columns["A1_71"];
                this.columnA1_81 = base.Columns["A1_81"];
                this.columnA1_72 = base.Columns["A1_72"];
                this.columnA1_82 = base.Columns["A1_82"];
                this.columnA3_61 = base.Columns["A3_61"];
                this.columnA3_71 = base.Columns["A3_71"];
                this.columnA3_81 = base.Columns["A3_81"];
                this.columnA3_72 = base.Columns["A3_72"];
                this.columnA3_82 = base.Columns["A3_82"];
                this.columnA1_91 = base.Columns["A1_91"];
                this.columnA1_101 = base.Columns["A1_101"];
                this.columnA1_111 = base.Columns["A1_111"];
                this.columnA1_121 = base.Columns["A1_121"];
                this.columnA3_91 = base.Columns["A3_91"];
                this.columnA3_101 = base.Columns["A3_101"];
                this.columnA3_111 = base.Columns["A3_111"];
                this.columnA3_121 = base.Columns["A3_121"];
                this.columnA1_90 = base.Columns["A1_90"];
                this.columnA1_100 = base.Columns["A1_100"];
                this.columnA1_110 = base.Columns["A1_110"];
                this.columnA1_120 = base.Columns["A1_120"];
                this.columnA3_90 = base.Columns["A3_90"];
                this.columnA3_100 = base.Columns["A3_100"];
                this.columnA3_110 = base.Columns["A3_110"];
                this.columnA3_120 = base.Columns["A3_120"];
                this.columnA1_73 = base.Columns["A1_73"];
                this.columnA1_83 = base.Columns["A1_83"];
                this.columnA2_73 = base.Columns["A2_73"];
                this.columnA2_83 = base.Columns["A2_83"];
                this.columnA3_73 = base.Columns["A3_73"];
                this.columnA3_83 = base.Columns["A3_83"];
                this.columnA4_73 = base.Columns["A4_73"];
                this.columnA4_83 = base.Columns["A4_83"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnRECNO = new global::System.Data.DataColumn("RECNO", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECNO);
                this.columnFIRM_NAME = new global::System.Data.DataColumn("FIRM_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_NAME);
                this.columnFIRM_INN = new global::System.Data.DataColumn("FIRM_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_INN);
                this.columnFIRM_SRPNDS = new global::System.Data.DataColumn("FIRM_SRPNDS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_SRPNDS);
                this.columnN1 = new global::System.Data.DataColumn("N1", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN1);
                this.columnN2 = new global::System.Data.DataColumn("N2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN2);
                this.columnN3 = new global::System.Data.DataColumn("N3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN3);
                this.columnA1_6 = new global::System.Data.DataColumn("A1_6", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_6);
                this.columnA1_7 = new global::System.Data.DataColumn("A1_7", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_7);
                this.columnA1_8 = new global::System.Data.DataColumn("A1_8", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_8);
                this.columnA1_9 = new global::System.Data.DataColumn("A1_9", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_9);
                this.columnA1_10 = new global::System.Data.DataColumn("A1_10", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_10);
                this.columnA1_11 = new global::System.Data.DataColumn("A1_11", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_11);
                this.columnA1_12 = new global::System.Data.DataColumn("A1_12", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_12);
                this.columnA1_13 = new global::System.Data.DataColumn("A1_13", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_13);
                this.columnA1_14 = new global::System.Data.DataColumn("A1_14", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_14);
                this.columnA2_7 = new global::System.Data.DataColumn("A2_7", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_7);
                this.columnA2_8 = new global::System.Data.DataColumn("A2_8", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_8);
                this.columnA2_9 = new global::System.Data.DataColumn("A2_9", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_9);
                this.columnA2_10 = new global::System.Data.DataColumn("A2_10", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_10);
                this.columnA2_11 = new global::System.Data.DataColumn("A2_11", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_11);
                this.columnFIRM_EDRPOU = new global::System.Data.DataColumn("FIRM_EDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_EDRPOU);
                this.columnREP_KS = new global::System.Data.DataColumn("REP_KS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_KS);
                this.columnFIRM_STFOND = new global::System.Data.DataColumn("FIRM_STFOND", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_STFOND);
                this.columnA2_6 = new global::System.Data.DataColumn("A2_6", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_6);
                this.columnREP_NYEAR = new global::System.Data.DataColumn("REP_NYEAR", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_NYEAR);
                this.columnFIRM_ADR = new global::System.Data.DataColumn("FIRM_ADR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_ADR);
                this.columnKV = new global::System.Data.DataColumn("KV", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKV);
                this.columnMN = new global::System.Data.DataColumn("MN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMN);
                this.columnNUMDOC = new global::System.Data.DataColumn("NUMDOC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUMDOC);
                this.columnRSTTYPE = new global::System.Data.DataColumn("RSTTYPE", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSTTYPE);
                this.columnR0G1S = new global::System.Data.DataColumn("R0G1S", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnR0G1S);
                this.columnR0G2S = new global::System.Data.DataColumn("R0G2S", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnR0G2S);
                this.columnR0G3S = new global::System.Data.DataColumn("R0G3S", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnR0G3S);
                this.columnR0G4 = new global::System.Data.DataColumn("R0G4", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnR0G4);
                this.columnR0G5 = new global::System.Data.DataColumn("R0G5", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnR0G5);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnN4 = new global::System.Data.DataColumn("N4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN4);
                this.columnA3_6 = new global::System.Data.DataColumn("A3_6", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_6);
                this.columnA3_7 = new global::System.Data.DataColumn("A3_7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_7);
                this.columnA3_8 = new global::System.Data.DataColumn("A3_8", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_8);
                this.columnA3_9 = new global::System.Data.DataColumn("A3_9", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_9);
                this.columnA3_10 = new global::System.Data.DataColumn("A3_10", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_10);
                this.columnA3_11 = new global::System.Data.DataColumn("A3_11", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_11);
                this.columnA3_12 = new global::System.Data.DataColumn("A3_12", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_12);
                this.columnA3_13 = new global::System.Data.DataColumn("A3_13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_13);
                this.columnA3_14 = new global::System.Data.DataColumn("A3_14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_14);
                this.columnA4_6 = new global::System.Data.DataColumn("A4_6", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_6);
                this.columnA4_7 = new global::System.Data.DataColumn("A4_7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_7);
                this.columnA4_8 = new global::System.Data.DataColumn("A4_8", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_8);
                this.columnA4_9 = new global::System.Data.DataColumn("A4_9", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_9);
                this.columnA4_10 = new global::System.Data.DataColumn("A4_10", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_10);
                this.columnA4_11 = new global::System.Data.DataColumn("A4_11", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_11);
                this.columnTAB1ROWCOUNT = new global::System.Data.DataColumn("TAB1ROWCOUNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1ROWCOUNT);
                this.columnTAB2ROWCOUNT = new global::System.Data.DataColumn("TAB2ROWCOUNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2ROWCOUNT);
                this.columnHZ = new global::System.Data.DataColumn("HZ", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHZ);
                this.columnHZN = new global::System.Data.DataColumn("HZN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHZN);
                this.columnHNP = new global::System.Data.DataColumn("HNP", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHNP);
                this.columnREP_DATE = new global::System.Data.DataColumn("REP_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREP_DATE);
                this.columnRUK = new global::System.Data.DataColumn("RUK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRUK);
                this.columnBUH = new global::System.Data.DataColumn("BUH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUH);
                this.columnFIZ = new global::System.Data.DataColumn("FIZ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIZ);
                this.columnFIRM_RUKINN = new global::System.Data.DataColumn("FIRM_RUKINN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_RUKINN);
                this.columnFIRM_BUHINN = new global::System.Data.DataColumn("FIRM_BUHINN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_BUHINN);
                this.columnFIRM_RUK = new global::System.Data.DataColumn("FIRM_RUK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_RUK);
                this.columnFIRM_BUH = new global::System.Data.DataColumn("FIRM_BUH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFIRM_BUH);
                this.columnA2_13 = new global::System.Data.DataColumn("A2_13", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_13);
                this.columnA4_13 = new global::System.Data.DataColumn("A4_13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_13);
                this.columnHKV = new global::System.Data.DataColumn("HKV", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHKV);
                this.columnA2_71 = new global::System.Data.DataColumn("A2_71", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_71);
                this.columnA2_81 = new global::System.Data.DataColumn("A2_81", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_81);
                this.columnA2_14 = new global::System.Data.DataColumn("A2_14", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_14);
                this.columnA4_71 = new global::System.Data.DataColumn("A4_71", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_71);
                this.columnA4_81 = new global::System.Data.DataColumn("A4_81", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_81);
                this.columnA4_14 = new global::System.Data.DataColumn("A4_14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_14);
                this.columnA1_61 = new global::System.Data.DataColumn("A1_61", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_61);
                this.columnA1_71 = new global::System.Data.DataColumn("A1_71", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_71);
                this.columnA1_81 = new global::System.Data.DataColumn("A1_81", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_81);
                this.columnA1_72 = new global::System.Data.DataColumn("A1_72", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_72);
                this.columnA1_82 = new global::System.Data.DataColumn("A1_82", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_82);
                this.columnA3_61 = new global::System.Data.DataColumn("A3_61", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_61);
                this.columnA3_71 = new global::System.Data.DataColumn("A3_71", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_71);
                this.columnA3_81 = new global::System.Data.DataColumn("A3_81", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_81);
                this.columnA3_72 = new global::System.Data.DataColumn("A3_72", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_72);
                this.columnA3_82 = new global::System.Data.DataColumn("A3_82", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_82);
                this.columnA1_91 = new global::System.Data.DataColumn("A1_91", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_91);
                this.columnA1_101 = new global::System.Data.DataColumn("A1_101", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_101);
                this.columnA1_111 = new global::System.Data.DataColumn("A1_111", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_111);
                this.columnA1_121 = new global::System.Data.DataColumn("A1_121", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_121);
                this.columnA3_91 = new global::System.Data.DataColumn("A3_91", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_91);
                this.columnA3_101 = new global::System.Data.DataColumn("A3_101", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_101);
                this.columnA3_111 = new global::System.Data.DataColumn("A3_111", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_111);
                this.columnA3_121 = new global::System.Data.DataColumn("A3_121", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_121);
                this.columnA1_90 = new global::System.Data.DataColumn("A1_90", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_90);
                this.columnA1_100 = new global::System.Data.DataColumn("A1_100", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_100);
                this.columnA1_110 = new global::System.Data.DataColumn("A1_110", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_110);
                this.columnA1_120 = new global::System.Data.DataColumn("A1_120", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_120);
                this.columnA3_90 = new global::System.Data.DataColumn("A3_90", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_90);
                this.columnA3_100 = new global::System.Data.DataColumn("A3_100", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_100);
                this.columnA3_110 = new global::System.Data.DataColumn("A3_110", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_110);
                this.columnA3_120 = new global::System.Data.DataColumn("A3_120", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_120);
                this.columnA1_73 = new global::System.Data.DataColumn("A1_73", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_73);
                this.columnA1_83 = new global::System.Data.DataColumn("A1_83", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA1_83);
                this.columnA2_73 = new global::System.Data.DataColumn("A2_73", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_73);
                this.columnA2_83 = new global::System.Data.DataColumn("A2_83", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA2_83);
                this.columnA3_73 = new global::System.Data.DataColumn("A3_73", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_73);
                this.columnA3_83 = new global::System.Data.DataColumn("A3_83", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA3_83);
                this.columnA4_73 = new global::System.Data.DataColumn("A4_73", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_73);
                this.columnA4_83 = new global::System.Data.DataColumn("A4_83", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnA4_83);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCARDCODE}, false));
                this.columnCARDCODE.AutoIncrementSeed = -1;
                this.columnCARDCODE.AutoIncrementStep = -1;
                this.columnCARDCODE.AllowDBNull = false;
                this.columnCARDCODE.Unique = true;
                this.columnCARDCODE.DefaultValue = ((decimal)(-1m));
                this.columnN1.DateTimeMode = global::System.Data.DataSetDateTime.Utc;
                this.columnN2.DateTimeMode = global::System.Data.DataSetDateTime.Utc;
                this.columnN4.MaxLength = 200;
                this.columnREP_DATE.DateTimeMode = global::System.Data.DataSetDateTime.Utc;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_MAINRow NewFJ1201501_MAINRow() {
                return ((FJ1201501_MAINRow)(this.NewRow()));
            }
        }
    }
}

namespace ZvitData {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("NaklDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class NaklDS : global::System.Data.DataSet {

        private FJ1201501_MAINDataTable tableFJ1201501_MAIN;

        private FJ1201501_TAB1DataTable tableFJ1201501_TAB1;

        private FJ1201501_TAB2DataTable tableFJ1201501_TAB2;

        private NAKL_DEFAULTSDataTable tableNAKL_DEFAULTS;

        private NaklAdditionDataTable tableNaklAddition;

        private NaklRstDataTable tableNaklRst;

        private NAKLRSTCNTDataTable tableNAKLRSTCNT;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public NaklDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected NaklDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public FJ1201501_MAINDataTable FJ1201501_MAIN {
            get {
                return this.tableFJ1201501_MAIN;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FJ1201501_TAB1DataTable FJ1201501_TAB1 {
            get {
                return this.tableFJ1201501_TAB1;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FJ1201501_TAB2DataTable FJ1201501_TAB2 {
            get {
                return this.tableFJ1201501_TAB2;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public NAKL_DEFAULTSDataTable NAKL_DEFAULTS {
            get {
                return this.tableNAKL_DEFAULTS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public NaklAdditionDataTable NaklAddition {
            get {
                return this.tableNaklAddition;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public NaklRstDataTable NaklRst {
            get {
                return this.tableNaklRst;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public NAKLRSTCNTDataTable NAKLRSTCNT {
            get {
                return this.tableNAKLRSTCNT;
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
            NaklDS cln = ((NaklDS)(base.Clone()));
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
            if ((ds.Tables["FJ1201501_MAIN"] != null)) {
                base.Tables.Add(new FJ1201501_MAINDataTable(ds.Tables["FJ1201501_MAIN"]));
            }
            if ((ds.Tables["FJ1201501_TAB1"] != null)) {
                base.Tables.Add(new FJ1201501_TAB1DataTable(ds.Tables["FJ1201501_TAB1"]));
            }
            if ((ds.Tables["FJ1201501_TAB2"] != null)) {
                base.Tables.Add(new FJ1201501_TAB2DataTable(ds.Tables["FJ1201501_TAB2"]));
            }
            if ((ds.Tables["NAKL_DEFAULTS"] != null)) {
                base.Tables.Add(new NAKL_DEFAULTSDataTable(ds.Tables["NAKL_DEFAULTS"]));
            }
            if ((ds.Tables["NaklAddition"] != null)) {
                base.Tables.Add(new NaklAdditionDataTable(ds.Tables["NaklAddition"]));
            }
            if ((ds.Tables["NaklRst"] != null)) {
                base.Tables.Add(new NaklRstDataTable(ds.Tables["NaklRst"]));
            }
            if ((ds.Tables["NAKLRSTCNT"] != null)) {
                base.Tables.Add(new NAKLRSTCNTDataTable(ds.Tables["NAKLRSTCNT"]));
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
            this.tableFJ1201501_MAIN = ((FJ1201501_MAINDataTable)(base.Tables["FJ1201501_MAIN"]));
            if ((initTable == true)) {
                if ((this.tableFJ1201501_MAIN != null)) {
                    this.tableFJ1201501_MAIN.InitVars();
                }
            }
            this.tableFJ1201501_TAB1 = ((FJ1201501_TAB1DataTable)(base.Tables["FJ1201501_TAB1"]));
            if ((initTable == true)) {
                if ((this.tableFJ1201501_TAB1 != null)) {
                    this.tableFJ1201501_TAB1.InitVars();
                }
            }
            this.tableFJ1201501_TAB2 = ((FJ1201501_TAB2DataTable)(base.Tables["FJ1201501_TAB2"]));
            if ((initTable == true)) {
                if ((this.tableFJ1201501_TAB2 != null)) {
                    this.tableFJ1201501_TAB2.InitVars();
                }
            }
            this.tableNAKL_DEFAULTS = ((NAKL_DEFAULTSDataTable)(base.Tables["NAKL_DEFAULTS"]));
            if ((initTable == true)) {
                if ((this.tableNAKL_DEFAULTS != null)) {
                    this.tableNAKL_DEFAULTS.InitVars();
                }
            }
            this.tableNaklAddition = ((NaklAdditionDataTable)(base.Tables["NaklAddition"]));
            if ((initTable == true)) {
                if ((this.tableNaklAddition != null)) {
                    this.tableNaklAddition.InitVars();
                }
            }
            this.tableNaklRst = ((NaklRstDataTable)(base.Tables["NaklRst"]));
            if ((initTable == true)) {
                if ((this.tableNaklRst != null)) {
                    this.tableNaklRst.InitVars();
                }
            }
            this.tableNAKLRSTCNT = ((NAKLRSTCNTDataTable)(base.Tables["NAKLRSTCNT"]));
            if ((initTable == true)) {
                if ((this.tableNAKLRSTCNT != null)) {
                    this.tableNAKLRSTCNT.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "NaklDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/NaklDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableFJ1201501_MAIN = new FJ1201501_MAINDataTable();
            base.Tables.Add(this.tableFJ1201501_MAIN);
            this.tableFJ1201501_TAB1 = new FJ1201501_TAB1DataTable();
            base.Tables.Add(this.tableFJ1201501_TAB1);
            this.tableFJ1201501_TAB2 = new FJ1201501_TAB2DataTable();
            base.Tables.Add(this.tableFJ1201501_TAB2);
            this.tableNAKL_DEFAULTS = new NAKL_DEFAULTSDataTable();
            base.Tables.Add(this.tableNAKL_DEFAULTS);
            this.tableNaklAddition = new NaklAdditionDataTable();
            base.Tables.Add(this.tableNaklAddition);
            this.tableNaklRst = new NaklRstDataTable();
            base.Tables.Add(this.tableNaklRst);
            this.tableNAKLRSTCNT = new NAKLRSTCNTDataTable();
            base.Tables.Add(this.tableNAKLRSTCNT);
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
            NaklDS ds = new NaklDS();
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

        public delegate void FJ1201501_MAINRowChangeEventHandler(object sender, FJ1201501_MAINRowChangeEvent e);

        public delegate void FJ1201501_TAB1RowChangeEventHandler(object sender, FJ1201501_TAB1RowChangeEvent e);

        public delegate void FJ1201501_TAB2RowChangeEventHandler(object sender, FJ1201501_TAB2RowChangeEvent e);

        public delegate void NAKL_DEFAULTSRowChangeEventHandler(object sender, NAKL_DEFAULTSRowChangeEvent e);

        public delegate void NaklAdditionRowChangeEventHandler(object sender, NaklAdditionRowChangeEvent e);

        public delegate void NaklRstRowChangeEventHandler(object sender, NaklRstRowChangeEvent e);

        public delegate void NAKLRSTCNTRowChangeEventHandler(object sender, NAKLRSTCNTRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class FJ1201501_MAINDataTable : global::System.Data.TypedTableBase<FJ1201501_MAINRow> {

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnRECNO;

            private global::System.Data.DataColumn columnFIRM_NAME;

            private global::System.Data.DataColumn columnFIRM_INN;

            private global::System.Data.DataColumn columnFIRM_SRPNDS;

            private global::System.Data.DataColumn columnN1;

            private global::System.Data.DataColumn columnN2;

            private global::System.Data.DataColumn columnN3;

            private global::System.Data.DataColumn columnA1_6;

            private global::System.Data.DataColumn columnA1_7;

            private global::System.Data.DataColumn columnA1_8;

            private global::System.Data.DataColumn columnA1_9;

            private global::System.Data.DataColumn columnA1_10;

            private global::System.Data.DataColumn columnA1_11;

            private global::System.Data.DataColumn columnA1_12;

            private global::System.Data.DataColumn columnA1_13;

            private global::System.Data.DataColumn columnA1_14;

            private global::System.Data.DataColumn columnA2_7;

            private global::System.Data.DataColumn columnA2_8;

            private global::System.Data.DataColumn columnA2_9;

            private global::System.Data.DataColumn columnA2_10;

            private global::System.Data.DataColumn columnA2_11;

            private global::System.Data.DataColumn columnFIRM_EDRPOU;

            private global::System.Data.DataColumn columnREP_KS;

            private global::System.Data.DataColumn columnFIRM_STFOND;

            private global::System.Data.DataColumn columnA2_6;

            private global::System.Data.DataColumn columnREP_NYEAR;

            private global::System.Data.DataColumn columnFIRM_ADR;

            private global::System.Data.DataColumn columnKV;

            private global::System.Data.DataColumn columnMN;

            private global::System.Data.DataColumn columnNUMDOC;

            private global::System.Data.DataColumn columnRSTTYPE;

            private global::System.Data.DataColumn columnR0G1S;

            private global::System.Data.DataColumn columnR0G2S;

            private global::System.Data.DataColumn columnR0G3S;

            private global::System.Data.DataColumn columnR0G4;

            private global::System.Data.DataColumn columnR0G5;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnN4;

            private global::System.Data.DataColumn columnA3_6;

            private global::System.Data.DataColumn columnA3_7;

            private global::System.Data.DataColumn columnA3_8;

            private global::System.Data.DataColumn columnA3_9;

            private global::System.Data.DataColumn columnA3_10;

            private global::System.Data.DataColumn columnA3_11;

            private global::System.Data.DataColumn columnA3_12;

            private global::System.Data.DataColumn columnA3_13;

            private global::System.Data.DataColumn columnA3_14;

            private global::System.Data.DataColumn columnA4_6;

            private global::System.Data.DataColumn columnA4_7;

            private global::System.Data.DataColumn columnA4_8;

            private global::System.Data.DataColumn columnA4_9;

            private global::System.Data.DataColumn columnA4_10;

            private global::System.Data.DataColumn columnA4_11;

            private global::System.Data.DataColumn columnTAB1ROWCOUNT;

            private global::System.Data.DataColumn columnTAB2ROWCOUNT;

            private global::System.Data.DataColumn columnHZ;

            private global::System.Data.DataColumn columnHZN;

            private global::System.Data.DataColumn columnHNP;

            private global::System.Data.DataColumn columnREP_DATE;

            private global::System.Data.DataColumn columnRUK;

            private global::System.Data.DataColumn columnBUH;

            private global::System.Data.DataColumn columnFIZ;

            private global::System.Data.DataColumn columnFIRM_RUKINN;

            private global::System.Data.DataColumn columnFIRM_BUHINN;

            private global::System.Data.DataColumn columnFIRM_RUK;

            private global::System.Data.DataColumn columnFIRM_BUH;

            private global::System.Data.DataColumn columnA2_13;

            private global::System.Data.DataColumn columnA4_13;

            private global::System.Data.DataColumn columnHKV;

            private global::System.Data.DataColumn columnA2_71;

            private global::System.Data.DataColumn columnA2_81;

            private global::System.Data.DataColumn columnA2_14;

            private global::System.Data.DataColumn columnA4_71;

            private global::System.Data.DataColumn columnA4_81;

            private global::System.Data.DataColumn columnA4_14;

            private global::System.Data.DataColumn columnA1_61;

            private global::System.Data.DataColumn columnA1_71;

            private global::System.Data.DataColumn columnA1_81;

            private global::System.Data.DataColumn columnA1_72;

            private global::System.Data.DataColumn columnA1_82;

            private global::System.Data.DataColumn columnA3_61;

            private global::System.Data.DataColumn columnA3_71;

            private global::System.Data.DataColumn columnA3_81;

            private global::System.Data.DataColumn columnA3_72;

            private global::System.Data.DataColumn columnA3_82;

            private global::System.Data.DataColumn columnA1_91;

            private global::System.Data.DataColumn columnA1_101;

            private global::System.Data.DataColumn columnA1_111;

            private global::System.Data.DataColumn columnA1_121;

            private global::System.Data.DataColumn columnA3_91;

            private global::System.Data.DataColumn columnA3_101;

            private global::System.Data.DataColumn columnA3_111;

            private global::System.Data.DataColumn columnA3_121;

            private global::System.Data.DataColumn columnA1_90;

            private global::System.Data.DataColumn columnA1_100;

            private global::System.Data.DataColumn columnA1_110;

            private global::System.Data.DataColumn columnA1_120;

            private global::System.Data.DataColumn columnA3_90;

            private global::System.Data.DataColumn columnA3_100;

            private global::System.Data.DataColumn columnA3_110;

            private global::System.Data.DataColumn columnA3_120;

            private global::System.Data.DataColumn columnA1_73;

            private global::System.Data.DataColumn columnA1_83;

            private global::System.Data.DataColumn columnA2_73;

            private global::System.Data.DataColumn columnA2_83;

            private global::System.Data.DataColumn columnA3_73;

            private global::System.Data.DataColumn columnA3_83;

            private global::System.Data.DataColumn columnA4_73;

            private global::System.Data.DataColumn columnA4_83;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_MAINDataTable() {
                this.TableName = "FJ1201501_MAIN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FJ1201501_MAINDataTable(global::System.Data.DataTable table) {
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
            protected FJ1201501_MAINDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn RECNOColumn {
                get {
                    return this.columnRECNO;
                }
            }

            public global::System.Data.DataColumn FIRM_NAMEColumn {
                get {
                    return this.columnFIRM_NAME;
                }
            }

            public global::System.Data.DataColumn FIRM_INNColumn {
                get {
                    return this.columnFIRM_INN;
                }
            }

            public global::System.Data.DataColumn FIRM_SRPNDSColumn {
                get {
                    return this.columnFIRM_SRPNDS;
                }
            }

            public global::System.Data.DataColumn N1Column {
                get {
                    return this.columnN1;
                }
            }

            public global::System.Data.DataColumn N2Column {
                get {
                    return this.columnN2;
                }
            }

            public global::System.Data.DataColumn N3Column {
                get {
                    return this.columnN3;
                }
            }

            public global::System.Data.DataColumn A1_6Column {
                get {
                    return this.columnA1_6;
                }
            }

            public global::System.Data.DataColumn A1_7Column {
                get {
                    return this.columnA1_7;
                }
            }

            public global::System.Data.DataColumn A1_8Column {
                get {
                    return this.columnA1_8;
                }
            }

            public global::System.Data.DataColumn A1_9Column {
                get {
                    return this.columnA1_9;
                }
            }

            public global::System.Data.DataColumn A1_10Column {
                get {
                    return this.columnA1_10;
                }
            }

            public global::System.Data.DataColumn A1_11Column {
                get {
                    return this.columnA1_11;
                }
            }

            public global::System.Data.DataColumn A1_12Column {
                get {
                    return this.columnA1_12;
                }
            }

            public global::System.Data.DataColumn A1_13Column {
                get {
                    return this.columnA1_13;
                }
            }

            public global::System.Data.DataColumn A1_14Column {
                get {
                    return this.columnA1_14;
                }
            }

            public global::System.Data.DataColumn A2_7Column {
                get {
                    return this.columnA2_7;
                }
            }

            public global::System.Data.DataColumn A2_8Column {
                get {
                    return this.columnA2_8;
                }
            }

            public global::System.Data.DataColumn A2_9Column {
                get {
                    return this.columnA2_9;
                }
            }

            public global::System.Data.DataColumn A2_10Column {
                get {
                    return this.columnA2_10;
                }
            }

            public global::System.Data.DataColumn A2_11Column {
                get {
                    return this.columnA2_11;
                }
            }

            public global::System.Data.DataColumn FIRM_EDRPOUColumn {
                get {
                    return this.columnFIRM_EDRPOU;
                }
            }

            public global::System.Data.DataColumn REP_KSColumn {
                get {
                    return this.columnREP_KS;
                }
            }

            public global::System.Data.DataColumn FIRM_STFONDColumn {
                get {
                    return this.columnFIRM_STFOND;
                }
            }

            public global::System.Data.DataColumn A2_6Column {
                get {
                    return this.columnA2_6;
                }
            }

            public global::System.Data.DataColumn REP_NYEARColumn {
                get {
                    return this.columnREP_NYEAR;
                }
            }

            public global::System.Data.DataColumn FIRM_ADRColumn {
                get {
                    return this.columnFIRM_ADR;
                }
            }

            public global::System.Data.DataColumn KVColumn {
                get {
                    return this.columnKV;
                }
            }

            public global::System.Data.DataColumn MNColumn {
                get {
                    return this.columnMN;
                }
            }

            public global::System.Data.DataColumn NUMDOCColumn {
                get {
                    return this.columnNUMDOC;
                }
            }

            public global::System.Data.DataColumn RSTTYPEColumn {
                get {
                    return this.columnRSTTYPE;
                }
            }

            public global::System.Data.DataColumn R0G1SColumn {
                get {
                    return this.columnR0G1S;
                }
            }

            public global::System.Data.DataColumn R0G2SColumn {
                get {
                    return this.columnR0G2S;
                }
            }

            public global::System.Data.DataColumn R0G3SColumn {
                get {
                    return this.columnR0G3S;
                }
            }

            public global::System.Data.DataColumn R0G4Column {
                get {
                    return this.columnR0G4;
                }
            }

            public global::System.Data.DataColumn R0G5Column {
                get {
                    return this.columnR0G5;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn N4Column {
                get {
                    return this.columnN4;
                }
            }

            public global::System.Data.DataColumn A3_6Column {
                get {
                    return this.columnA3_6;
                }
            }

            public global::System.Data.DataColumn A3_7Column {
                get {
                    return this.columnA3_7;
                }
            }

            public global::System.Data.DataColumn A3_8Column {
                get {
                    return this.columnA3_8;
                }
            }

            public global::System.Data.DataColumn A3_9Column {
                get {
                    return this.columnA3_9;
                }
            }

            public global::System.Data.DataColumn A3_10Column {
                get {
                    return this.columnA3_10;
                }
            }

            public global::System.Data.DataColumn A3_11Column {
                get {
                    return this.columnA3_11;
                }
            }

            public global::System.Data.DataColumn A3_12Column {
                get {
                    return this.columnA3_12;
                }
            }

            public global::System.Data.DataColumn A3_13Column {
                get {
                    return this.columnA3_13;
                }
            }

            public global::System.Data.DataColumn A3_14Column {
                get {
                    return this.columnA3_14;
                }
            }

            public global::System.Data.DataColumn A4_6Column {
                get {
                    return this.columnA4_6;
                }
            }

            public global::System.Data.DataColumn A4_7Column {
                get {
                    return this.columnA4_7;
                }
            }

            public global::System.Data.DataColumn A4_8Column {
                get {
                    return this.columnA4_8;
                }
            }

            public global::System.Data.DataColumn A4_9Column {
                get {
                    return this.columnA4_9;
                }
            }

            public global::System.Data.DataColumn A4_10Column {
                get {
                    return this.columnA4_10;
                }
            }

            public global::System.Data.DataColumn A4_11Column {
                get {
                    return this.columnA4_11;
                }
            }

            public global::System.Data.DataColumn TAB1ROWCOUNTColumn {
                get {
                    return this.columnTAB1ROWCOUNT;
                }
            }

            public global::System.Data.DataColumn TAB2ROWCOUNTColumn {
                get {
                    return this.columnTAB2ROWCOUNT;
                }
            }

            public global::System.Data.DataColumn HZColumn {
                get {
                    return this.columnHZ;
                }
            }

            public global::System.Data.DataColumn HZNColumn {
                get {
                    return this.columnHZN;
                }
            }

            public global::System.Data.DataColumn HNPColumn {
                get {
                    return this.columnHNP;
                }
            }

            public global::System.Data.DataColumn REP_DATEColumn {
                get {
                    return this.columnREP_DATE;
                }
            }

            public global::System.Data.DataColumn RUKColumn {
                get {
                    return this.columnRUK;
                }
            }

            public global::System.Data.DataColumn BUHColumn {
                get {
                    return this.columnBUH;
                }
            }

            public global::System.Data.DataColumn FIZColumn {
                get {
                    return this.columnFIZ;
                }
            }

            public global::System.Data.DataColumn FIRM_RUKINNColumn {
                get {
                    return this.columnFIRM_RUKINN;
                }
            }

            public global::System.Data.DataColumn FIRM_BUHINNColumn {
                get {
                    return this.columnFIRM_BUHINN;
                }
            }

            public global::System.Data.DataColumn FIRM_RUKColumn {
                get {
                    return this.columnFIRM_RUK;
                }
            }

            public global::System.Data.DataColumn FIRM_BUHColumn {
                get {
                    return this.columnFIRM_BUH;
                }
            }

            public global::System.Data.DataColumn A2_13Column {
                get {
                    return this.columnA2_13;
                }
            }

            public global::System.Data.DataColumn A4_13Column {
                get {
                    return this.columnA4_13;
                }
            }

            public global::System.Data.DataColumn HKVColumn {
                get {
                    return this.columnHKV;
                }
            }

            public global::System.Data.DataColumn A2_71Column {
                get {
                    return this.columnA2_71;
                }
            }

            public global::System.Data.DataColumn A2_81Column {
                get {
                    return this.columnA2_81;
                }
            }

            public global::System.Data.DataColumn A2_14Column {
                get {
                    return this.columnA2_14;
                }
            }

            public global::System.Data.DataColumn A4_71Column {
                get {
                    return this.columnA4_71;
                }
            }

            public global::System.Data.DataColumn A4_81Column {
                get {
                    return this.columnA4_81;
                }
            }

            public global::System.Data.DataColumn A4_14Column {
                get {
                    return this.columnA4_14;
                }
            }

            public global::System.Data.DataColumn A1_61Column {
                get {
                    return this.columnA1_61;
                }
            }

            public global::System.Data.DataColumn A1_71Column {
                get {
                    return this.columnA1_71;
                }
            }

            public global::System.Data.DataColumn A1_81Column {
                get {
                    return this.columnA1_81;
                }
            }

            public global::System.Data.DataColumn A1_72Column {
                get {
                    return this.columnA1_72;
                }
            }

            public global::System.Data.DataColumn A1_82Column {
                get {
                    return this.columnA1_82;
                }
            }

            public global::System.Data.DataColumn A3_61Column {
                get {
                    return this.columnA3_61;
                }
            }

            public global::System.Data.DataColumn A3_71Column {
                get {
                    return this.columnA3_71;
                }
            }

            public global::System.Data.DataColumn A3_81Column {
                get {
                    return this.columnA3_81;
                }
            }

            public global::System.Data.DataColumn A3_72Column {
                get {
                    return this.columnA3_72;
                }
            }

            public global::System.Data.DataColumn A3_82Column {
                get {
                    return this.columnA3_82;
                }
            }

            public global::System.Data.DataColumn A1_91Column {
                get {
                    return this.columnA1_91;
                }
            }

            public global::System.Data.DataColumn A1_101Column {
                get {
                    return this.columnA1_101;
                }
            }

            public global::System.Data.DataColumn A1_111Column {
                get {
                    return this.columnA1_111;
                }
            }

            public global::System.Data.DataColumn A1_121Column {
                get {
                    return this.columnA1_121;
                }
            }

            public global::System.Data.DataColumn A3_91Column {
                get {
                    return this.columnA3_91;
                }
            }

            public global::System.Data.DataColumn A3_101Column {
                get {
                    return this.columnA3_101;
                }
            }

            public global::System.Data.DataColumn A3_111Column {
                get {
                    return this.columnA3_111;
                }
            }

            public global::System.Data.DataColumn A3_121Column {
                get {
                    return this.columnA3_121;
                }
            }

            public global::System.Data.DataColumn A1_90Column {
                get {
                    return this.columnA1_90;
                }
            }

            public global::System.Data.DataColumn A1_100Column {
                get {
                    return this.columnA1_100;
                }
            }

            public global::System.Data.DataColumn A1_110Column {
                get {
                    return this.columnA1_110;
                }
            }

            public global::System.Data.DataColumn A1_120Column {
                get {
                    return this.columnA1_120;
                }
            }

            public global::System.Data.DataColumn A3_90Column {
                get {
                    return this.columnA3_90;
                }
            }

            public global::System.Data.DataColumn A3_100Column {
                get {
                    return this.columnA3_100;
                }
            }

            public global::System.Data.DataColumn A3_110Column {
                get {
                    return this.columnA3_110;
                }
            }

            public global::System.Data.DataColumn A3_120Column {
                get {
                    return this.columnA3_120;
                }
            }

            public global::System.Data.DataColumn A1_73Column {
                get {
                    return this.columnA1_73;
                }
            }

            public global::System.Data.DataColumn A1_83Column {
                get {
                    return this.columnA1_83;
                }
            }

            public global::System.Data.DataColumn A2_73Column {
                get {
                    return this.columnA2_73;
                }
            }

            public global::System.Data.DataColumn A2_83Column {
                get {
                    return this.columnA2_83;
                }
            }

            public global::System.Data.DataColumn A3_73Column {
                get {
                    return this.columnA3_73;
                }
            }

            public global::System.Data.DataColumn A3_83Column {
                get {
                    return this.columnA3_83;
                }
            }

            public global::System.Data.DataColumn A4_73Column {
                get {
                    return this.columnA4_73;
                }
            }

            public global::System.Data.DataColumn A4_83Column {
                get {
                    return this.columnA4_83;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FJ1201501_MAINRow this[int index] {
                get {
                    return ((FJ1201501_MAINRow)(this.Rows[index]));
                }
            }

            public event FJ1201501_MAINRowChangeEventHandler FJ1201501_MAINRowChanging;

            public event FJ1201501_MAINRowChangeEventHandler FJ1201501_MAINRowChanged;

            public event FJ1201501_MAINRowChangeEventHandler FJ1201501_MAINRowDeleting;

            public event FJ1201501_MAINRowChangeEventHandler FJ1201501_MAINRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFJ1201501_MAINRow(FJ1201501_MAINRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FJ1201501_MAINRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FJ1201501_MAINRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FJ1201501_MAINRowChanged != null)) {
                    this.FJ1201501_MAINRowChanged(this, new FJ1201501_MAINRowChangeEvent(((FJ1201501_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FJ1201501_MAINRowChanging != null)) {
                    this.FJ1201501_MAINRowChanging(this, new FJ1201501_MAINRowChangeEvent(((FJ1201501_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FJ1201501_MAINRowDeleted != null)) {
                    this.FJ1201501_MAINRowDeleted(this, new FJ1201501_MAINRowChangeEvent(((FJ1201501_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FJ1201501_MAINRowDeleting != null)) {
                    this.FJ1201501_MAINRowDeleting(this, new FJ1201501_MAINRowChangeEvent(((FJ1201501_MAINRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFJ1201501_MAINRow(FJ1201501_MAINRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                NaklDS ds = new NaklDS();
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
                attribute2.FixedValue = "FJ1201501_MAINDataTable";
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
        public partial class FJ1201501_TAB1DataTable : global::System.Data.TypedTableBase<FJ1201501_TAB1Row> {

            private global::System.Data.DataColumn columnTAB1_A10;

            private global::System.Data.DataColumn columnTAB1_A101;

            private global::System.Data.DataColumn columnTAB1_A11;

            private global::System.Data.DataColumn columnTAB1_A111;

            private global::System.Data.DataColumn columnTAB1_A12;

            private global::System.Data.DataColumn columnTAB1_A121;

            private global::System.Data.DataColumn columnTAB1_A13;

            private global::System.Data.DataColumn columnTAB1_A14;

            private global::System.Data.DataColumn columnTAB1_A6;

            private global::System.Data.DataColumn columnTAB1_A7;

            private global::System.Data.DataColumn columnTAB1_A71;

            private global::System.Data.DataColumn columnTAB1_A72;

            private global::System.Data.DataColumn columnTAB1_A73;

            private global::System.Data.DataColumn columnTAB1_A8;

            private global::System.Data.DataColumn columnTAB1_A81;

            private global::System.Data.DataColumn columnTAB1_A82;

            private global::System.Data.DataColumn columnTAB1_A83;

            private global::System.Data.DataColumn columnTAB1_A9;

            private global::System.Data.DataColumn columnTAB1_A91;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnRECNO;

            private global::System.Data.DataColumn columnTAB1_A1;

            private global::System.Data.DataColumn columnTAB1_A2;

            private global::System.Data.DataColumn columnTAB1_A3;

            private global::System.Data.DataColumn columnTAB1_A4;

            private global::System.Data.DataColumn columnTAB1_A5;

            private global::System.Data.DataColumn columnNAKLCODE;

            private global::System.Data.DataColumn columnNAKLTYPE;

            private global::System.Data.DataColumn columnPKRED;

            private global::System.Data.DataColumn columnTAB1_WMDTYPE_STR;

            private global::System.Data.DataColumn columnTAB1_WMDTYPE;

            private global::System.Data.DataColumn columnTAB1_KOR;

            private global::System.Data.DataColumn columnTAB1_NREZ;

            private global::System.Data.DataColumn columnTAB1_DTVP;

            private global::System.Data.DataColumn columnTAB1_A5U;

            private global::System.Data.DataColumn columnTAB1_ZAGSTT;

            private global::System.Data.DataColumn columnTAB1_DTVN;

            private global::System.Data.DataColumn columnTAB1_DEPT;

            private global::System.Data.DataColumn columnHNP;

            private global::System.Data.DataColumn columnTAB1_ABLDEPT;

            private global::System.Data.DataColumn columnTAB1_ABLEDRPOU;

            private global::System.Data.DataColumn columnTAB1_LIT1;

            private global::System.Data.DataColumn columnTAB1_LIT2;

            private global::System.Data.DataColumn columnTAB1_A1I;

            private global::System.Data.DataColumn columnTAB1_A31;

            private global::System.Data.DataColumn columnTAB1_D1_DKOR;

            private global::System.Data.DataColumn columnTAB1_D1_NUM;

            private global::System.Data.DataColumn columnTAB1_D1_PID;

            private global::System.Data.DataColumn columnTAB1_A61;

            private global::System.Data.DataColumn columnTAB1_LIT3;

            private global::System.Data.DataColumn columnTAB1_A90;

            private global::System.Data.DataColumn columnTAB1_A100;

            private global::System.Data.DataColumn columnTAB1_A110;

            private global::System.Data.DataColumn columnTAB1_A120;

            private global::System.Data.DataColumn columnTAB1_KM;

            private global::System.Data.DataColumn columnTAB1_D2;

            private global::System.Data.DataColumn columnTAB1_CX;

            private global::System.Data.DataColumn columnTAB1_NA;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_TAB1DataTable() {
                this.TableName = "FJ1201501_TAB1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FJ1201501_TAB1DataTable(global::System.Data.DataTable table) {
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
            protected FJ1201501_TAB1DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn TAB1_A10Column {
                get {
                    return this.columnTAB1_A10;
                }
            }

            public global::System.Data.DataColumn TAB1_A101Column {
                get {
                    return this.columnTAB1_A101;
                }
            }

            public global::System.Data.DataColumn TAB1_A11Column {
                get {
                    return this.columnTAB1_A11;
                }
            }

            public global::System.Data.DataColumn TAB1_A111Column {
                get {
                    return this.columnTAB1_A111;
                }
            }

            public global::System.Data.DataColumn TAB1_A12Column {
                get {
                    return this.columnTAB1_A12;
                }
            }

            public global::System.Data.DataColumn TAB1_A121Column {
                get {
                    return this.columnTAB1_A121;
                }
            }

            public global::System.Data.DataColumn TAB1_A13Column {
                get {
                    return this.columnTAB1_A13;
                }
            }

            public global::System.Data.DataColumn TAB1_A14Column {
                get {
                    return this.columnTAB1_A14;
                }
            }

            public global::System.Data.DataColumn TAB1_A6Column {
                get {
                    return this.columnTAB1_A6;
                }
            }

            public global::System.Data.DataColumn TAB1_A7Column {
                get {
                    return this.columnTAB1_A7;
                }
            }

            public global::System.Data.DataColumn TAB1_A71Column {
                get {
                    return this.columnTAB1_A71;
                }
            }

            public global::System.Data.DataColumn TAB1_A72Column {
                get {
                    return this.columnTAB1_A72;
                }
            }

            public global::System.Data.DataColumn TAB1_A73Column {
                get {
                    return this.columnTAB1_A73;
                }
            }

            public global::System.Data.DataColumn TAB1_A8Column {
                get {
                    return this.columnTAB1_A8;
                }
            }

            public global::System.Data.DataColumn TAB1_A81Column {
                get {
                    return this.columnTAB1_A81;
                }
            }

            public global::System.Data.DataColumn TAB1_A82Column {
                get {
                    return this.columnTAB1_A82;
                }
            }

            public global::System.Data.DataColumn TAB1_A83Column {
                get {
                    return this.columnTAB1_A83;
                }
            }

            public global::System.Data.DataColumn TAB1_A9Column {
                get {
                    return this.columnTAB1_A9;
                }
            }

            public global::System.Data.DataColumn TAB1_A91Column {
                get {
                    return this.columnTAB1_A91;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn RECNOColumn {
                get {
                    return this.columnRECNO;
                }
            }

            public global::System.Data.DataColumn TAB1_A1Column {
                get {
                    return this.columnTAB1_A1;
                }
            }

            public global::System.Data.DataColumn TAB1_A2Column {
                get {
                    return this.columnTAB1_A2;
                }
            }

            public global::System.Data.DataColumn TAB1_A3Column {
                get {
                    return this.columnTAB1_A3;
                }
            }

            public global::System.Data.DataColumn TAB1_A4Column {
                get {
                    return this.columnTAB1_A4;
                }
            }

            public global::System.Data.DataColumn TAB1_A5Column {
                get {
                    return this.columnTAB1_A5;
                }
            }

            public global::System.Data.DataColumn NAKLCODEColumn {
                get {
                    return this.columnNAKLCODE;
                }
            }

            public global::System.Data.DataColumn NAKLTYPEColumn {
                get {
                    return this.columnNAKLTYPE;
                }
            }

            public global::System.Data.DataColumn PKREDColumn {
                get {
                    return this.columnPKRED;
                }
            }

            public global::System.Data.DataColumn TAB1_WMDTYPE_STRColumn {
                get {
                    return this.columnTAB1_WMDTYPE_STR;
                }
            }

            public global::System.Data.DataColumn TAB1_WMDTYPEColumn {
                get {
                    return this.columnTAB1_WMDTYPE;
                }
            }

            public global::System.Data.DataColumn TAB1_KORColumn {
                get {
                    return this.columnTAB1_KOR;
                }
            }

            public global::System.Data.DataColumn TAB1_NREZColumn {
                get {
                    return this.columnTAB1_NREZ;
                }
            }

            public global::System.Data.DataColumn TAB1_DTVPColumn {
                get {
                    return this.columnTAB1_DTVP;
                }
            }

            public global::System.Data.DataColumn TAB1_A5UColumn {
                get {
                    return this.columnTAB1_A5U;
                }
            }

            public global::System.Data.DataColumn TAB1_ZAGSTTColumn {
                get {
                    return this.columnTAB1_ZAGSTT;
                }
            }

            public global::System.Data.DataColumn TAB1_DTVNColumn {
                get {
                    return this.columnTAB1_DTVN;
                }
            }

            public global::System.Data.DataColumn TAB1_DEPTColumn {
                get {
                    return this.columnTAB1_DEPT;
                }
            }

            public global::System.Data.DataColumn HNPColumn {
                get {
                    return this.columnHNP;
                }
            }

            public global::System.Data.DataColumn TAB1_ABLDEPTColumn {
                get {
                    return this.columnTAB1_ABLDEPT;
                }
            }

            public global::System.Data.DataColumn TAB1_ABLEDRPOUColumn {
                get {
                    return this.columnTAB1_ABLEDRPOU;
                }
            }

            public global::System.Data.DataColumn TAB1_LIT1Column {
                get {
                    return this.columnTAB1_LIT1;
                }
            }

            public global::System.Data.DataColumn TAB1_LIT2Column {
                get {
                    return this.columnTAB1_LIT2;
                }
            }

            public global::System.Data.DataColumn TAB1_A1IColumn {
                get {
                    return this.columnTAB1_A1I;
                }
            }

            public global::System.Data.DataColumn TAB1_A31Column {
                get {
                    return this.columnTAB1_A31;
                }
            }

            public global::System.Data.DataColumn TAB1_D1_DKORColumn {
                get {
                    return this.columnTAB1_D1_DKOR;
                }
            }

            public global::System.Data.DataColumn TAB1_D1_NUMColumn {
                get {
                    return this.columnTAB1_D1_NUM;
                }
            }

            public global::System.Data.DataColumn TAB1_D1_PIDColumn {
                get {
                    return this.columnTAB1_D1_PID;
                }
            }

            public global::System.Data.DataColumn TAB1_A61Column {
                get {
                    return this.columnTAB1_A61;
                }
            }

            public global::System.Data.DataColumn TAB1_LIT3Column {
                get {
                    return this.columnTAB1_LIT3;
                }
            }

            public global::System.Data.DataColumn TAB1_A90Column {
                get {
                    return this.columnTAB1_A90;
                }
            }

            public global::System.Data.DataColumn TAB1_A100Column {
                get {
                    return this.columnTAB1_A100;
                }
            }

            public global::System.Data.DataColumn TAB1_A110Column {
                get {
                    return this.columnTAB1_A110;
                }
            }

            public global::System.Data.DataColumn TAB1_A120Column {
                get {
                    return this.columnTAB1_A120;
                }
            }

            public global::System.Data.DataColumn TAB1_KMColumn {
                get {
                    return this.columnTAB1_KM;
                }
            }

            public global::System.Data.DataColumn TAB1_D2Column {
                get {
                    return this.columnTAB1_D2;
                }
            }

            public global::System.Data.DataColumn TAB1_NAColumn {
                get {
                    return this.columnTAB1_NA;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FJ1201501_TAB1Row this[int index] {
                get {
                    return ((FJ1201501_TAB1Row)(this.Rows[index]));
                }
            }

            public event FJ1201501_TAB1RowChangeEventHandler FJ1201501_TAB1RowChanging;

            public event FJ1201501_TAB1RowChangeEventHandler FJ1201501_TAB1RowChanged;

            public event FJ1201501_TAB1RowChangeEventHandler FJ1201501_TAB1RowDeleting;

            public event FJ1201501_TAB1RowChangeEventHandler FJ1201501_TAB1RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFJ1201501_TAB1Row(FJ1201501_TAB1Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_TAB1Row AddFJ1201501_TAB1Row(double TAB1_A10, double TAB1_A101, double TAB1_A11, double TAB1_A111, double TAB1_A12, double TAB1_A121, double TAB1_A13, double TAB1_A14, double TAB1_A6, double TAB1_A7, double TAB1_A71, double TAB1_A72, double TAB1_A73, double TAB1_A8, double TAB1_A81, double TAB1_A82, double TAB1_A83, double TAB1_A9, double TAB1_A91, long CODE, long CARDCODE, int RECNO, string TAB1_A1, System.DateTime TAB1_A2, string TAB1_A3, string TAB1_A4, string TAB1_A5, long NAKLCODE, int NAKLTYPE, int PKRED, string TAB1_WMDTYPE_STR, int TAB1_WMDTYPE, int TAB1_KOR, int TAB1_NREZ, System.DateTime TAB1_DTVP, int TAB1_A5U, string TAB1_ZAGSTT, string TAB1_DTVN, string TAB1_DEPT, string HNP, string TAB1_ABLDEPT, string TAB1_ABLEDRPOU, string TAB1_LIT1, string TAB1_LIT2, int TAB1_A1I, int TAB1_A31, System.DateTime TAB1_D1_DKOR, string TAB1_D1_NUM, string TAB1_D1_PID, double TAB1_A61, string TAB1_LIT3, double TAB1_A90, double TAB1_A100, double TAB1_A110, double TAB1_A120, int TAB1_KM, int TAB1_D2, int TAB1_NA) {
                FJ1201501_TAB1Row rowFJ1201501_TAB1Row = ((FJ1201501_TAB1Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TAB1_A10,
                        TAB1_A101,
                        TAB1_A11,
                        TAB1_A111,
                        TAB1_A12,
                        TAB1_A121,
                        TAB1_A13,
                        TAB1_A14,
                        TAB1_A6,
                        TAB1_A7,
                        TAB1_A71,
                        TAB1_A72,
                        TAB1_A73,
                        TAB1_A8,
                        TAB1_A81,
                        TAB1_A82,
                        TAB1_A83,
                        TAB1_A9,
                        TAB1_A91,
                        CODE,
                        CARDCODE,
                        RECNO,
                        TAB1_A1,
                        TAB1_A2,
                        TAB1_A3,
                        TAB1_A4,
                        TAB1_A5,
                        NAKLCODE,
                        NAKLTYPE,
                        PKRED,
                        TAB1_WMDTYPE_STR,
                        TAB1_WMDTYPE,
                        TAB1_KOR,
                        TAB1_NREZ,
                        TAB1_DTVP,
                        TAB1_A5U,
                        TAB1_ZAGSTT,
                        TAB1_DTVN,
                        TAB1_DEPT,
                        HNP,
                        TAB1_ABLDEPT,
                        TAB1_ABLEDRPOU,
                        TAB1_LIT1,
                        TAB1_LIT2,
                        TAB1_A1I,
                        TAB1_A31,
                        TAB1_D1_DKOR,
                        TAB1_D1_NUM,
                        TAB1_D1_PID,
                        TAB1_A61,
                        TAB1_LIT3,
                        TAB1_A90,
                        TAB1_A100,
                        TAB1_A110,
                        TAB1_A120,
                        TAB1_KM,
                        TAB1_D2,
                        TAB1_NA};
                rowFJ1201501_TAB1Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFJ1201501_TAB1Row);
                return rowFJ1201501_TAB1Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FJ1201501_TAB1DataTable cln = ((FJ1201501_TAB1DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FJ1201501_TAB1DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnTAB1_A10 = base.Columns["TAB1_A10"];
                this.columnTAB1_A101 = base.Columns["TAB1_A101"];
                this.columnTAB1_A11 = base.Columns["TAB1_A11"];
                this.columnTAB1_A111 = base.Columns["TAB1_A111"];
                this.columnTAB1_A12 = base.Columns["TAB1_A12"];
                this.columnTAB1_A121 = base.Columns["TAB1_A121"];
                this.columnTAB1_A13 = base.Columns["TAB1_A13"];
                this.columnTAB1_A14 = base.Columns["TAB1_A14"];
                this.columnTAB1_A6 = base.Columns["TAB1_A6"];
                this.columnTAB1_A7 = base.Columns["TAB1_A7"];
                this.columnTAB1_A71 = base.Columns["TAB1_A71"];
                this.columnTAB1_A72 = base.Columns["TAB1_A72"];
                this.columnTAB1_A73 = base.Columns["TAB1_A73"];
                this.columnTAB1_A8 = base.Columns["TAB1_A8"];
                this.columnTAB1_A81 = base.Columns["TAB1_A81"];
                this.columnTAB1_A82 = base.Columns["TAB1_A82"];
                this.columnTAB1_A83 = base.Columns["TAB1_A83"];
                this.columnTAB1_A9 = base.Columns["TAB1_A9"];
                this.columnTAB1_A91 = base.Columns["TAB1_A91"];
                this.columnCODE = base.Columns["CODE"];
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnRECNO = base.Columns["RECNO"];
                this.columnTAB1_A1 = base.Columns["TAB1_A1"];
                this.columnTAB1_A2 = base.Columns["TAB1_A2"];
                this.columnTAB1_A3 = base.Columns["TAB1_A3"];
                this.columnTAB1_A4 = base.Columns["TAB1_A4"];
                this.columnTAB1_A5 = base.Columns["TAB1_A5"];
                this.columnNAKLCODE = base.Columns["NAKLCODE"];
                this.columnNAKLTYPE = base.Columns["NAKLTYPE"];
                this.columnPKRED = base.Columns["PKRED"];
                this.columnTAB1_WMDTYPE_STR = base.Columns["TAB1_WMDTYPE_STR"];
                this.columnTAB1_WMDTYPE = base.Columns["TAB1_WMDTYPE"];
                this.columnTAB1_KOR = base.Columns["TAB1_KOR"];
                this.columnTAB1_NREZ = base.Columns["TAB1_NREZ"];
                this.columnTAB1_DTVP = base.Columns["TAB1_DTVP"];
                this.columnTAB1_A5U = base.Columns["TAB1_A5U"];
                this.columnTAB1_ZAGSTT = base.Columns["TAB1_ZAGSTT"];
                this.columnTAB1_DTVN = base.Columns["TAB1_DTVN"];
                this.columnTAB1_DEPT = base.Columns["TAB1_DEPT"];
                this.columnHNP = base.Columns["HNP"];
                this.columnTAB1_ABLDEPT = base.Columns["TAB1_ABLDEPT"];
                this.columnTAB1_ABLEDRPOU = base.Columns["TAB1_ABLEDRPOU"];
                this.columnTAB1_LIT1 = base.Columns["TAB1_LIT1"];
                this.columnTAB1_LIT2 = base.Columns["TAB1_LIT2"];
                this.columnTAB1_A1I = base.Columns["TAB1_A1I"];
                this.columnTAB1_A31 = base.Columns["TAB1_A31"];
                this.columnTAB1_D1_DKOR = base.Columns["TAB1_D1_DKOR"];
                this.columnTAB1_D1_NUM = base.Columns["TAB1_D1_NUM"];
                this.columnTAB1_D1_PID = base.Columns["TAB1_D1_PID"];
                this.columnTAB1_A61 = base.Columns["TAB1_A61"];
                this.columnTAB1_LIT3 = base.Columns["TAB1_LIT3"];
                this.columnTAB1_A90 = base.Columns["TAB1_A90"];
                this.columnTAB1_A100 = base.Columns["TAB1_A100"];
                this.columnTAB1_A110 = base.Columns["TAB1_A110"];
                this.columnTAB1_A120 = base.Columns["TAB1_A120"];
                this.columnTAB1_KM = base.Columns["TAB1_KM"];
                this.columnTAB1_D2 = base.Columns["TAB1_D2"];
                this.columnTAB1_CX = base.Columns["TAB1_CX"];
                this.columnTAB1_NA = base.Columns["TAB1_NA"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnTAB1_A10 = new global::System.Data.DataColumn("TAB1_A10", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A10);
                this.columnTAB1_A101 = new global::System.Data.DataColumn("TAB1_A101", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A101);
                this.columnTAB1_A11 = new global::System.Data.DataColumn("TAB1_A11", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A11);
                this.columnTAB1_A111 = new global::System.Data.DataColumn("TAB1_A111", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A111);
                this.columnTAB1_A12 = new global::System.Data.DataColumn("TAB1_A12", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A12);
                this.columnTAB1_A121 = new global::System.Data.DataColumn("TAB1_A121", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A121);
                this.columnTAB1_A13 = new global::System.Data.DataColumn("TAB1_A13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A13);
                this.columnTAB1_A14 = new global::System.Data.DataColumn("TAB1_A14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A14);
                this.columnTAB1_A6 = new global::System.Data.DataColumn("TAB1_A6", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A6);
                this.columnTAB1_A7 = new global::System.Data.DataColumn("TAB1_A7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A7);
                this.columnTAB1_A71 = new global::System.Data.DataColumn("TAB1_A71", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A71);
                this.columnTAB1_A72 = new global::System.Data.DataColumn("TAB1_A72", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A72);
                this.columnTAB1_A73 = new global::System.Data.DataColumn("TAB1_A73", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A73);
                this.columnTAB1_A8 = new global::System.Data.DataColumn("TAB1_A8", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A8);
                this.columnTAB1_A81 = new global::System.Data.DataColumn("TAB1_A81", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A81);
                this.columnTAB1_A82 = new global::System.Data.DataColumn("TAB1_A82", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A82);
                this.columnTAB1_A83 = new global::System.Data.DataColumn("TAB1_A83", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A83);
                this.columnTAB1_A9 = new global::System.Data.DataColumn("TAB1_A9", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A9);
                this.columnTAB1_A91 = new global::System.Data.DataColumn("TAB1_A91", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A91);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnRECNO = new global::System.Data.DataColumn("RECNO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECNO);
                this.columnTAB1_A1 = new global::System.Data.DataColumn("TAB1_A1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A1);
                this.columnTAB1_A2 = new global::System.Data.DataColumn("TAB1_A2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A2);
                this.columnTAB1_A3 = new global::System.Data.DataColumn("TAB1_A3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A3);
                this.columnTAB1_A4 = new global::System.Data.DataColumn("TAB1_A4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A4);
                this.columnTAB1_A5 = new global::System.Data.DataColumn("TAB1_A5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A5);
                this.columnNAKLCODE = new global::System.Data.DataColumn("NAKLCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAKLCODE);
                this.columnNAKLTYPE = new global::System.Data.DataColumn("NAKLTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAKLTYPE);
                this.columnPKRED = new global::System.Data.DataColumn("PKRED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPKRED);
                this.columnTAB1_WMDTYPE_STR = new global::System.Data.DataColumn("TAB1_WMDTYPE_STR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_WMDTYPE_STR);
                this.columnTAB1_WMDTYPE = new global::System.Data.DataColumn("TAB1_WMDTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_WMDTYPE);
                this.columnTAB1_KOR = new global::System.Data.DataColumn("TAB1_KOR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_KOR);
                this.columnTAB1_NREZ = new global::System.Data.DataColumn("TAB1_NREZ", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_NREZ);
                this.columnTAB1_DTVP = new global::System.Data.DataColumn("TAB1_DTVP", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_DTVP);
                this.columnTAB1_A5U = new global::System.Data.DataColumn("TAB1_A5U", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A5U);
                this.columnTAB1_ZAGSTT = new global::System.Data.DataColumn("TAB1_ZAGSTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_ZAGSTT);
                this.columnTAB1_DTVN = new global::System.Data.DataColumn("TAB1_DTVN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_DTVN);
                this.columnTAB1_DEPT = new global::System.Data.DataColumn("TAB1_DEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_DEPT);
                this.columnHNP = new global::System.Data.DataColumn("HNP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHNP);
                this.columnTAB1_ABLDEPT = new global::System.Data.DataColumn("TAB1_ABLDEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_ABLDEPT);
                this.columnTAB1_ABLEDRPOU = new global::System.Data.DataColumn("TAB1_ABLEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_ABLEDRPOU);
                this.columnTAB1_LIT1 = new global::System.Data.DataColumn("TAB1_LIT1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_LIT1);
                this.columnTAB1_LIT2 = new global::System.Data.DataColumn("TAB1_LIT2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_LIT2);
                this.columnTAB1_A1I = new global::System.Data.DataColumn("TAB1_A1I", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A1I);
                this.columnTAB1_A31 = new global::System.Data.DataColumn("TAB1_A31", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A31);
                this.columnTAB1_D1_DKOR = new global::System.Data.DataColumn("TAB1_D1_DKOR", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_D1_DKOR);
                this.columnTAB1_D1_NUM = new global::System.Data.DataColumn("TAB1_D1_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_D1_NUM);
                this.columnTAB1_D1_PID = new global::System.Data.DataColumn("TAB1_D1_PID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_D1_PID);
                this.columnTAB1_A61 = new global::System.Data.DataColumn("TAB1_A61", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A61);
                this.columnTAB1_LIT3 = new global::System.Data.DataColumn("TAB1_LIT3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_LIT3);
                this.columnTAB1_A90 = new global::System.Data.DataColumn("TAB1_A90", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A90);
                this.columnTAB1_A100 = new global::System.Data.DataColumn("TAB1_A100", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A100);
                this.columnTAB1_A110 = new global::System.Data.DataColumn("TAB1_A110", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A110);
                this.columnTAB1_A120 = new global::System.Data.DataColumn("TAB1_A120", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_A120);
                this.columnTAB1_KM = new global::System.Data.DataColumn("TAB1_KM", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_KM);
                this.columnTAB1_D2 = new global::System.Data.DataColumn("TAB1_D2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_D2);
                this.columnTAB1_CX = new global::System.Data.DataColumn("TAB1_CX", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_CX);
                this.columnTAB1_NA = new global::System.Data.DataColumn("TAB1_NA", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB1_NA);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_TAB1Row NewFJ1201501_TAB1Row() {
                return ((FJ1201501_TAB1Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FJ1201501_TAB1Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FJ1201501_TAB1Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FJ1201501_TAB1RowChanged != null)) {
                    this.FJ1201501_TAB1RowChanged(this, new FJ1201501_TAB1RowChangeEvent(((FJ1201501_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FJ1201501_TAB1RowChanging != null)) {
                    this.FJ1201501_TAB1RowChanging(this, new FJ1201501_TAB1RowChangeEvent(((FJ1201501_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FJ1201501_TAB1RowDeleted != null)) {
                    this.FJ1201501_TAB1RowDeleted(this, new FJ1201501_TAB1RowChangeEvent(((FJ1201501_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FJ1201501_TAB1RowDeleting != null)) {
                    this.FJ1201501_TAB1RowDeleting(this, new FJ1201501_TAB1RowChangeEvent(((FJ1201501_TAB1Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFJ1201501_TAB1Row(FJ1201501_TAB1Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                NaklDS ds = new NaklDS();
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
                attribute2.FixedValue = "FJ1201501_TAB1DataTable";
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
        public partial class FJ1201501_TAB2DataTable : global::System.Data.TypedTableBase<FJ1201501_TAB2Row> {

            private global::System.Data.DataColumn columnTAB2_A10;

            private global::System.Data.DataColumn columnTAB2_A11;

            private global::System.Data.DataColumn columnTAB2_A13;

            private global::System.Data.DataColumn columnTAB2_A14;

            private global::System.Data.DataColumn columnTAB2_A6;

            private global::System.Data.DataColumn columnTAB2_A7;

            private global::System.Data.DataColumn columnTAB2_A71;

            private global::System.Data.DataColumn columnTAB2_A73;

            private global::System.Data.DataColumn columnTAB2_A8;

            private global::System.Data.DataColumn columnTAB2_A81;

            private global::System.Data.DataColumn columnTAB2_A83;

            private global::System.Data.DataColumn columnTAB2_A9;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCARDCODE;

            private global::System.Data.DataColumn columnRECNO;

            private global::System.Data.DataColumn columnTAB2_A1;

            private global::System.Data.DataColumn columnTAB2_A2;

            private global::System.Data.DataColumn columnTAB2_A3;

            private global::System.Data.DataColumn columnTAB2_A4;

            private global::System.Data.DataColumn columnTAB2_A5;

            private global::System.Data.DataColumn columnTAB2_A3I;

            private global::System.Data.DataColumn columnNAKLCODE;

            private global::System.Data.DataColumn columnNAKLTYPE;

            private global::System.Data.DataColumn columnPZOB;

            private global::System.Data.DataColumn columnTAB2_A1I;

            private global::System.Data.DataColumn columnTAB2_WMDTYPE_STR;

            private global::System.Data.DataColumn columnTAB2_WMDTYPE;

            private global::System.Data.DataColumn columnTAB2_KOR;

            private global::System.Data.DataColumn columnTAB2_NREZ;

            private global::System.Data.DataColumn columnTAB2_A5U;

            private global::System.Data.DataColumn columnNAKLREG;

            private global::System.Data.DataColumn columnHNP;

            private global::System.Data.DataColumn columnTAB2_ABLEDRPOU;

            private global::System.Data.DataColumn columnTAB2_ABLDEPT;

            private global::System.Data.DataColumn columnTAB2_TP;

            private global::System.Data.DataColumn columnTAB2_LIT;

            private global::System.Data.DataColumn columnTAB2_A31;

            private global::System.Data.DataColumn columnTAB2_D1_DKOR;

            private global::System.Data.DataColumn columnTAB2_D1_NUM;

            private global::System.Data.DataColumn columnTAB2_D1_DOTR;

            private global::System.Data.DataColumn columnTAB2_D1_PID;

            private global::System.Data.DataColumn columnTAB2_CX;

            private global::System.Data.DataColumn columnTAB2_LGOT;

            private global::System.Data.DataColumn columnTAB2_Z;

            private global::System.Data.DataColumn columnTAB2_CUSTDECDTR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_TAB2DataTable() {
                this.TableName = "FJ1201501_TAB2";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FJ1201501_TAB2DataTable(global::System.Data.DataTable table) {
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
            protected FJ1201501_TAB2DataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn TAB2_A10Column {
                get {
                    return this.columnTAB2_A10;
                }
            }

            public global::System.Data.DataColumn TAB2_A11Column {
                get {
                    return this.columnTAB2_A11;
                }
            }

            public global::System.Data.DataColumn TAB2_A13Column {
                get {
                    return this.columnTAB2_A13;
                }
            }

            public global::System.Data.DataColumn TAB2_A14Column {
                get {
                    return this.columnTAB2_A14;
                }
            }

            public global::System.Data.DataColumn TAB2_A6Column {
                get {
                    return this.columnTAB2_A6;
                }
            }

            public global::System.Data.DataColumn TAB2_A7Column {
                get {
                    return this.columnTAB2_A7;
                }
            }

            public global::System.Data.DataColumn TAB2_A71Column {
                get {
                    return this.columnTAB2_A71;
                }
            }

            public global::System.Data.DataColumn TAB2_A73Column {
                get {
                    return this.columnTAB2_A73;
                }
            }

            public global::System.Data.DataColumn TAB2_A8Column {
                get {
                    return this.columnTAB2_A8;
                }
            }

            public global::System.Data.DataColumn TAB2_A81Column {
                get {
                    return this.columnTAB2_A81;
                }
            }

            public global::System.Data.DataColumn TAB2_A83Column {
                get {
                    return this.columnTAB2_A83;
                }
            }

            public global::System.Data.DataColumn TAB2_A9Column {
                get {
                    return this.columnTAB2_A9;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CARDCODEColumn {
                get {
                    return this.columnCARDCODE;
                }
            }

            public global::System.Data.DataColumn RECNOColumn {
                get {
                    return this.columnRECNO;
                }
            }

            public global::System.Data.DataColumn TAB2_A1Column {
                get {
                    return this.columnTAB2_A1;
                }
            }

            public global::System.Data.DataColumn TAB2_A2Column {
                get {
                    return this.columnTAB2_A2;
                }
            }

            public global::System.Data.DataColumn TAB2_A3Column {
                get {
                    return this.columnTAB2_A3;
                }
            }

            public global::System.Data.DataColumn TAB2_A4Column {
                get {
                    return this.columnTAB2_A4;
                }
            }

            public global::System.Data.DataColumn TAB2_A5Column {
                get {
                    return this.columnTAB2_A5;
                }
            }

            public global::System.Data.DataColumn TAB2_A3IColumn {
                get {
                    return this.columnTAB2_A3I;
                }
            }

            public global::System.Data.DataColumn NAKLCODEColumn {
                get {
                    return this.columnNAKLCODE;
                }
            }

            public global::System.Data.DataColumn NAKLTYPEColumn {
                get {
                    return this.columnNAKLTYPE;
                }
            }

            public global::System.Data.DataColumn PZOBColumn {
                get {
                    return this.columnPZOB;
                }
            }

            public global::System.Data.DataColumn TAB2_A1IColumn {
                get {
                    return this.columnTAB2_A1I;
                }
            }

            public global::System.Data.DataColumn TAB2_WMDTYPE_STRColumn {
                get {
                    return this.columnTAB2_WMDTYPE_STR;
                }
            }

            public global::System.Data.DataColumn TAB2_WMDTYPEColumn {
                get {
                    return this.columnTAB2_WMDTYPE;
                }
            }

            public global::System.Data.DataColumn TAB2_KORColumn {
                get {
                    return this.columnTAB2_KOR;
                }
            }

            public global::System.Data.DataColumn TAB2_NREZColumn {
                get {
                    return this.columnTAB2_NREZ;
                }
            }

            public global::System.Data.DataColumn TAB2_A5UColumn {
                get {
                    return this.columnTAB2_A5U;
                }
            }

            public global::System.Data.DataColumn NAKLREGColumn {
                get {
                    return this.columnNAKLREG;
                }
            }

            public global::System.Data.DataColumn HNPColumn {
                get {
                    return this.columnHNP;
                }
            }

            public global::System.Data.DataColumn TAB2_ABLEDRPOUColumn {
                get {
                    return this.columnTAB2_ABLEDRPOU;
                }
            }

            public global::System.Data.DataColumn TAB2_ABLDEPTColumn {
                get {
                    return this.columnTAB2_ABLDEPT;
                }
            }

            public global::System.Data.DataColumn TAB2_TPColumn {
                get {
                    return this.columnTAB2_TP;
                }
            }

            public global::System.Data.DataColumn TAB2_LITColumn {
                get {
                    return this.columnTAB2_LIT;
                }
            }

            public global::System.Data.DataColumn TAB2_A31Column {
                get {
                    return this.columnTAB2_A31;
                }
            }

            public global::System.Data.DataColumn TAB2_D1_DKORColumn {
                get {
                    return this.columnTAB2_D1_DKOR;
                }
            }

            public global::System.Data.DataColumn TAB2_D1_NUMColumn {
                get {
                    return this.columnTAB2_D1_NUM;
                }
            }

            public global::System.Data.DataColumn TAB2_D1_DOTRColumn {
                get {
                    return this.columnTAB2_D1_DOTR;
                }
            }

            public global::System.Data.DataColumn TAB2_D1_PIDColumn {
                get {
                    return this.columnTAB2_D1_PID;
                }
            }

            public global::System.Data.DataColumn TAB2_CXColumn {
                get {
                    return this.columnTAB2_CX;
                }
            }

            public global::System.Data.DataColumn TAB2_LGOTColumn {
                get {
                    return this.columnTAB2_LGOT;
                }
            }

            public global::System.Data.DataColumn TAB2_ZColumn {
                get {
                    return this.columnTAB2_Z;
                }
            }

            public global::System.Data.DataColumn TAB2_CUSTDECDTRColumn {
                get {
                    return this.columnTAB2_CUSTDECDTR;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public FJ1201501_TAB2Row this[int index] {
                get {
                    return ((FJ1201501_TAB2Row)(this.Rows[index]));
                }
            }

            public event FJ1201501_TAB2RowChangeEventHandler FJ1201501_TAB2RowChanging;

            public event FJ1201501_TAB2RowChangeEventHandler FJ1201501_TAB2RowChanged;

            public event FJ1201501_TAB2RowChangeEventHandler FJ1201501_TAB2RowDeleting;

            public event FJ1201501_TAB2RowChangeEventHandler FJ1201501_TAB2RowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddFJ1201501_TAB2Row(FJ1201501_TAB2Row row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_TAB2Row AddFJ1201501_TAB2Row(double TAB2_A10, double TAB2_A11, double TAB2_A13, double TAB2_A14, double TAB2_A6, double TAB2_A7, double TAB2_A71, double TAB2_A73, double TAB2_A8, double TAB2_A81, double TAB2_A83, double TAB2_A9, long CODE, long CARDCODE, int RECNO, string TAB2_A1, System.DateTime TAB2_A2, string TAB2_A3, string TAB2_A4, string TAB2_A5, long TAB2_A3I, long NAKLCODE, int NAKLTYPE, int PZOB, int TAB2_A1I, string TAB2_WMDTYPE_STR, int TAB2_WMDTYPE, int TAB2_KOR, int TAB2_NREZ, int TAB2_A5U, int NAKLREG, string HNP, string TAB2_ABLEDRPOU, string TAB2_ABLDEPT, string TAB2_TP, string TAB2_LIT, int TAB2_A31, System.DateTime TAB2_D1_DKOR, string TAB2_D1_NUM, System.DateTime TAB2_D1_DOTR, string TAB2_D1_PID, int TAB2_CX, string TAB2_LGOT, int TAB2_Z, System.DateTime TAB2_CUSTDECDTR) {
                FJ1201501_TAB2Row rowFJ1201501_TAB2Row = ((FJ1201501_TAB2Row)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TAB2_A10,
                        TAB2_A11,
                        TAB2_A13,
                        TAB2_A14,
                        TAB2_A6,
                        TAB2_A7,
                        TAB2_A71,
                        TAB2_A73,
                        TAB2_A8,
                        TAB2_A81,
                        TAB2_A83,
                        TAB2_A9,
                        CODE,
                        CARDCODE,
                        RECNO,
                        TAB2_A1,
                        TAB2_A2,
                        TAB2_A3,
                        TAB2_A4,
                        TAB2_A5,
                        TAB2_A3I,
                        NAKLCODE,
                        NAKLTYPE,
                        PZOB,
                        TAB2_A1I,
                        TAB2_WMDTYPE_STR,
                        TAB2_WMDTYPE,
                        TAB2_KOR,
                        TAB2_NREZ,
                        TAB2_A5U,
                        NAKLREG,
                        HNP,
                        TAB2_ABLEDRPOU,
                        TAB2_ABLDEPT,
                        TAB2_TP,
                        TAB2_LIT,
                        TAB2_A31,
                        TAB2_D1_DKOR,
                        TAB2_D1_NUM,
                        TAB2_D1_DOTR,
                        TAB2_D1_PID,
                        TAB2_CX,
                        TAB2_LGOT,
                        TAB2_Z,
                        TAB2_CUSTDECDTR};
                rowFJ1201501_TAB2Row.ItemArray = columnValuesArray;
                this.Rows.Add(rowFJ1201501_TAB2Row);
                return rowFJ1201501_TAB2Row;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                FJ1201501_TAB2DataTable cln = ((FJ1201501_TAB2DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FJ1201501_TAB2DataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnTAB2_A10 = base.Columns["TAB2_A10"];
                this.columnTAB2_A11 = base.Columns["TAB2_A11"];
                this.columnTAB2_A13 = base.Columns["TAB2_A13"];
                this.columnTAB2_A14 = base.Columns["TAB2_A14"];
                this.columnTAB2_A6 = base.Columns["TAB2_A6"];
                this.columnTAB2_A7 = base.Columns["TAB2_A7"];
                this.columnTAB2_A71 = base.Columns["TAB2_A71"];
                this.columnTAB2_A73 = base.Columns["TAB2_A73"];
                this.columnTAB2_A8 = base.Columns["TAB2_A8"];
                this.columnTAB2_A81 = base.Columns["TAB2_A81"];
                this.columnTAB2_A83 = base.Columns["TAB2_A83"];
                this.columnTAB2_A9 = base.Columns["TAB2_A9"];
                this.columnCODE = base.Columns["CODE"];
                this.columnCARDCODE = base.Columns["CARDCODE"];
                this.columnRECNO = base.Columns["RECNO"];
                this.columnTAB2_A1 = base.Columns["TAB2_A1"];
                this.columnTAB2_A2 = base.Columns["TAB2_A2"];
                this.columnTAB2_A3 = base.Columns["TAB2_A3"];
                this.columnTAB2_A4 = base.Columns["TAB2_A4"];
                this.columnTAB2_A5 = base.Columns["TAB2_A5"];
                this.columnTAB2_A3I = base.Columns["TAB2_A3I"];
                this.columnNAKLCODE = base.Columns["NAKLCODE"];
                this.columnNAKLTYPE = base.Columns["NAKLTYPE"];
                this.columnPZOB = base.Columns["PZOB"];
                this.columnTAB2_A1I = base.Columns["TAB2_A1I"];
                this.columnTAB2_WMDTYPE_STR = base.Columns["TAB2_WMDTYPE_STR"];
                this.columnTAB2_WMDTYPE = base.Columns["TAB2_WMDTYPE"];
                this.columnTAB2_KOR = base.Columns["TAB2_KOR"];
                this.columnTAB2_NREZ = base.Columns["TAB2_NREZ"];
                this.columnTAB2_A5U = base.Columns["TAB2_A5U"];
                this.columnNAKLREG = base.Columns["NAKLREG"];
                this.columnHNP = base.Columns["HNP"];
                this.columnTAB2_ABLEDRPOU = base.Columns["TAB2_ABLEDRPOU"];
                this.columnTAB2_ABLDEPT = base.Columns["TAB2_ABLDEPT"];
                this.columnTAB2_TP = base.Columns["TAB2_TP"];
                this.columnTAB2_LIT = base.Columns["TAB2_LIT"];
                this.columnTAB2_A31 = base.Columns["TAB2_A31"];
                this.columnTAB2_D1_DKOR = base.Columns["TAB2_D1_DKOR"];
                this.columnTAB2_D1_NUM = base.Columns["TAB2_D1_NUM"];
                this.columnTAB2_D1_DOTR = base.Columns["TAB2_D1_DOTR"];
                this.columnTAB2_D1_PID = base.Columns["TAB2_D1_PID"];
                this.columnTAB2_CX = base.Columns["TAB2_CX"];
                this.columnTAB2_LGOT = base.Columns["TAB2_LGOT"];
                this.columnTAB2_Z = base.Columns["TAB2_Z"];
                this.columnTAB2_CUSTDECDTR = base.Columns["TAB2_CUSTDECDTR"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnTAB2_A10 = new global::System.Data.DataColumn("TAB2_A10", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A10);
                this.columnTAB2_A11 = new global::System.Data.DataColumn("TAB2_A11", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A11);
                this.columnTAB2_A13 = new global::System.Data.DataColumn("TAB2_A13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A13);
                this.columnTAB2_A14 = new global::System.Data.DataColumn("TAB2_A14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A14);
                this.columnTAB2_A6 = new global::System.Data.DataColumn("TAB2_A6", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A6);
                this.columnTAB2_A7 = new global::System.Data.DataColumn("TAB2_A7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A7);
                this.columnTAB2_A71 = new global::System.Data.DataColumn("TAB2_A71", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A71);
                this.columnTAB2_A73 = new global::System.Data.DataColumn("TAB2_A73", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A73);
                this.columnTAB2_A8 = new global::System.Data.DataColumn("TAB2_A8", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A8);
                this.columnTAB2_A81 = new global::System.Data.DataColumn("TAB2_A81", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A81);
                this.columnTAB2_A83 = new global::System.Data.DataColumn("TAB2_A83", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A83);
                this.columnTAB2_A9 = new global::System.Data.DataColumn("TAB2_A9", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A9);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCARDCODE);
                this.columnRECNO = new global::System.Data.DataColumn("RECNO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRECNO);
                this.columnTAB2_A1 = new global::System.Data.DataColumn("TAB2_A1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A1);
                this.columnTAB2_A2 = new global::System.Data.DataColumn("TAB2_A2", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A2);
                this.columnTAB2_A3 = new global::System.Data.DataColumn("TAB2_A3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A3);
                this.columnTAB2_A4 = new global::System.Data.DataColumn("TAB2_A4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A4);
                this.columnTAB2_A5 = new global::System.Data.DataColumn("TAB2_A5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A5);
                this.columnTAB2_A3I = new global::System.Data.DataColumn("TAB2_A3I", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A3I);
                this.columnNAKLCODE = new global::System.Data.DataColumn("NAKLCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAKLCODE);
                this.columnNAKLTYPE = new global::System.Data.DataColumn("NAKLTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAKLTYPE);
                this.columnPZOB = new global::System.Data.DataColumn("PZOB", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPZOB);
                this.columnTAB2_A1I = new global::System.Data.DataColumn("TAB2_A1I", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A1I);
                this.columnTAB2_WMDTYPE_STR = new global::System.Data.DataColumn("TAB2_WMDTYPE_STR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_WMDTYPE_STR);
                this.columnTAB2_WMDTYPE = new global::System.Data.DataColumn("TAB2_WMDTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_WMDTYPE);
                this.columnTAB2_KOR = new global::System.Data.DataColumn("TAB2_KOR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_KOR);
                this.columnTAB2_NREZ = new global::System.Data.DataColumn("TAB2_NREZ", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_NREZ);
                this.columnTAB2_A5U = new global::System.Data.DataColumn("TAB2_A5U", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A5U);
                this.columnNAKLREG = new global::System.Data.DataColumn("NAKLREG", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAKLREG);
                this.columnHNP = new global::System.Data.DataColumn("HNP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHNP);
                this.columnTAB2_ABLEDRPOU = new global::System.Data.DataColumn("TAB2_ABLEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_ABLEDRPOU);
                this.columnTAB2_ABLDEPT = new global::System.Data.DataColumn("TAB2_ABLDEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_ABLDEPT);
                this.columnTAB2_TP = new global::System.Data.DataColumn("TAB2_TP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_TP);
                this.columnTAB2_LIT = new global::System.Data.DataColumn("TAB2_LIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_LIT);
                this.columnTAB2_A31 = new global::System.Data.DataColumn("TAB2_A31", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_A31);
                this.columnTAB2_D1_DKOR = new global::System.Data.DataColumn("TAB2_D1_DKOR", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_D1_DKOR);
                this.columnTAB2_D1_NUM = new global::System.Data.DataColumn("TAB2_D1_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_D1_NUM);
                this.columnTAB2_D1_DOTR = new global::System.Data.DataColumn("TAB2_D1_DOTR", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_D1_DOTR);
                this.columnTAB2_D1_PID = new global::System.Data.DataColumn("TAB2_D1_PID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_D1_PID);
                this.columnTAB2_CX = new global::System.Data.DataColumn("TAB2_CX", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_CX);
                this.columnTAB2_LGOT = new global::System.Data.DataColumn("TAB2_LGOT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_LGOT);
                this.columnTAB2_Z = new global::System.Data.DataColumn("TAB2_Z", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_Z);
                this.columnTAB2_CUSTDECDTR = new global::System.Data.DataColumn("TAB2_CUSTDECDTR", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTAB2_CUSTDECDTR);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_TAB2Row NewFJ1201501_TAB2Row() {
                return ((FJ1201501_TAB2Row)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FJ1201501_TAB2Row(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(FJ1201501_TAB2Row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FJ1201501_TAB2RowChanged != null)) {
                    this.FJ1201501_TAB2RowChanged(this, new FJ1201501_TAB2RowChangeEvent(((FJ1201501_TAB2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FJ1201501_TAB2RowChanging != null)) {
                    this.FJ1201501_TAB2RowChanging(this, new FJ1201501_TAB2RowChangeEvent(((FJ1201501_TAB2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FJ1201501_TAB2RowDeleted != null)) {
                    this.FJ1201501_TAB2RowDeleted(this, new FJ1201501_TAB2RowChangeEvent(((FJ1201501_TAB2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FJ1201501_TAB2RowDeleting != null)) {
                    this.FJ1201501_TAB2RowDeleting(this, new FJ1201501_TAB2RowChangeEvent(((FJ1201501_TAB2Row)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveFJ1201501_TAB2Row(FJ1201501_TAB2Row row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                NaklDS ds = new NaklDS();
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
                attribute2.FixedValue = "FJ1201501_TAB2DataTable";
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
        public partial class NAKL_DEFAULTSDataTable : global::System.Data.TypedTableBase<NAKL_DEFAULTSRow> {

            private global::System.Data.DataColumn columnADD2_ENABLED;

            private global::System.Data.DataColumn columnADD2_INN;

            private global::System.Data.DataColumn columnADD2_USE_SIGNER_CHECK;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnINV_ENABLED;

            private global::System.Data.DataColumn columnINV_INN;

            private global::System.Data.DataColumn columnINV_USE_SIGNER_CHECK;

            private global::System.Data.DataColumn columnONIMPORT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NAKL_DEFAULTSDataTable() {
                this.TableName = "NAKL_DEFAULTS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal NAKL_DEFAULTSDataTable(global::System.Data.DataTable table) {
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
            protected NAKL_DEFAULTSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ADD2_ENABLEDColumn {
                get {
                    return this.columnADD2_ENABLED;
                }
            }

            public global::System.Data.DataColumn ADD2_INNColumn {
                get {
                    return this.columnADD2_INN;
                }
            }

            public global::System.Data.DataColumn ADD2_USE_SIGNER_CHECKColumn {
                get {
                    return this.columnADD2_USE_SIGNER_CHECK;
                }
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn INV_ENABLEDColumn {
                get {
                    return this.columnINV_ENABLED;
                }
            }

            public global::System.Data.DataColumn INV_INNColumn {
                get {
                    return this.columnINV_INN;
                }
            }

            public global::System.Data.DataColumn INV_USE_SIGNER_CHECKColumn {
                get {
                    return this.columnINV_USE_SIGNER_CHECK;
                }
            }

            public global::System.Data.DataColumn ONIMPORTColumn {
                get {
                    return this.columnONIMPORT;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public NAKL_DEFAULTSRow this[int index] {
                get {
                    return ((NAKL_DEFAULTSRow)(this.Rows[index]));
                }
            }

            public event NAKL_DEFAULTSRowChangeEventHandler NAKL_DEFAULTSRowChanging;

            public event NAKL_DEFAULTSRowChangeEventHandler NAKL_DEFAULTSRowChanged;

            public event NAKL_DEFAULTSRowChangeEventHandler NAKL_DEFAULTSRowDeleting;

            public event NAKL_DEFAULTSRowChangeEventHandler NAKL_DEFAULTSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddNAKL_DEFAULTSRow(NAKL_DEFAULTSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NAKL_DEFAULTSRow AddNAKL_DEFAULTSRow(int ADD2_ENABLED, string ADD2_INN, int ADD2_USE_SIGNER_CHECK, long IDORG, int INV_ENABLED, string INV_INN, int INV_USE_SIGNER_CHECK, int ONIMPORT) {
                NAKL_DEFAULTSRow rowNAKL_DEFAULTSRow = ((NAKL_DEFAULTSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ADD2_ENABLED,
                        ADD2_INN,
                        ADD2_USE_SIGNER_CHECK,
                        IDORG,
                        INV_ENABLED,
                        INV_INN,
                        INV_USE_SIGNER_CHECK,
                        ONIMPORT};
                rowNAKL_DEFAULTSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowNAKL_DEFAULTSRow);
                return rowNAKL_DEFAULTSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                NAKL_DEFAULTSDataTable cln = ((NAKL_DEFAULTSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new NAKL_DEFAULTSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnADD2_ENABLED = base.Columns["ADD2_ENABLED"];
                this.columnADD2_INN = base.Columns["ADD2_INN"];
                this.columnADD2_USE_SIGNER_CHECK = base.Columns["ADD2_USE_SIGNER_CHECK"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnINV_ENABLED = base.Columns["INV_ENABLED"];
                this.columnINV_INN = base.Columns["INV_INN"];
                this.columnINV_USE_SIGNER_CHECK = base.Columns["INV_USE_SIGNER_CHECK"];
                this.columnONIMPORT = base.Columns["ONIMPORT"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnADD2_ENABLED = new global::System.Data.DataColumn("ADD2_ENABLED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADD2_ENABLED);
                this.columnADD2_INN = new global::System.Data.DataColumn("ADD2_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADD2_INN);
                this.columnADD2_USE_SIGNER_CHECK = new global::System.Data.DataColumn("ADD2_USE_SIGNER_CHECK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADD2_USE_SIGNER_CHECK);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnINV_ENABLED = new global::System.Data.DataColumn("INV_ENABLED", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINV_ENABLED);
                this.columnINV_INN = new global::System.Data.DataColumn("INV_INN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINV_INN);
                this.columnINV_USE_SIGNER_CHECK = new global::System.Data.DataColumn("INV_USE_SIGNER_CHECK", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINV_USE_SIGNER_CHECK);
                this.columnONIMPORT = new global::System.Data.DataColumn("ONIMPORT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnONIMPORT);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NAKL_DEFAULTSRow NewNAKL_DEFAULTSRow() {
                return ((NAKL_DEFAULTSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NAKL_DEFAULTSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(NAKL_DEFAULTSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.NAKL_DEFAULTSRowChanged != null)) {
                    this.NAKL_DEFAULTSRowChanged(this, new NAKL_DEFAULTSRowChangeEvent(((NAKL_DEFAULTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.NAKL_DEFAULTSRowChanging != null)) {
                    this.NAKL_DEFAULTSRowChanging(this, new NAKL_DEFAULTSRowChangeEvent(((NAKL_DEFAULTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.NAKL_DEFAULTSRowDeleted != null)) {
                    this.NAKL_DEFAULTSRowDeleted(this, new NAKL_DEFAULTSRowChangeEvent(((NAKL_DEFAULTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.NAKL_DEFAULTSRowDeleting != null)) {
                    this.NAKL_DEFAULTSRowDeleting(this, new NAKL_DEFAULTSRowChangeEvent(((NAKL_DEFAULTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveNAKL_DEFAULTSRow(NAKL_DEFAULTSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                NaklDS ds = new NaklDS();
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
                attribute2.FixedValue = "NAKL_DEFAULTSDataTable";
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
        public partial class NaklAdditionDataTable : global::System.Data.TypedTableBase<NaklAdditionRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NaklAdditionDataTable() {
                this.TableName = "NaklAddition";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal NaklAdditionDataTable(global::System.Data.DataTable table) {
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
            protected NaklAdditionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public NaklAdditionRow this[int index] {
                get {
                    return ((NaklAdditionRow)(this.Rows[index]));
                }
            }

            public event NaklAdditionRowChangeEventHandler NaklAdditionRowChanging;

            public event NaklAdditionRowChangeEventHandler NaklAdditionRowChanged;

            public event NaklAdditionRowChangeEventHandler NaklAdditionRowDeleting;

            public event NaklAdditionRowChangeEventHandler NaklAdditionRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddNaklAdditionRow(NaklAdditionRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NaklAdditionRow AddNaklAdditionRow() {
                NaklAdditionRow rowNaklAdditionRow = ((NaklAdditionRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowNaklAdditionRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowNaklAdditionRow);
                return rowNaklAdditionRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                NaklAdditionDataTable cln = ((NaklAdditionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new NaklAdditionDataTable();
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
            public NaklAdditionRow NewNaklAdditionRow() {
                return ((NaklAdditionRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NaklAdditionRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(NaklAdditionRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.NaklAdditionRowChanged != null)) {
                    this.NaklAdditionRowChanged(this, new NaklAdditionRowChangeEvent(((NaklAdditionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.NaklAdditionRowChanging != null)) {
                    this.NaklAdditionRowChanging(this, new NaklAdditionRowChangeEvent(((NaklAdditionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.NaklAdditionRowDeleted != null)) {
                    this.NaklAdditionRowDeleted(this, new NaklAdditionRowChangeEvent(((NaklAdditionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.NaklAdditionRowDeleting != null)) {
                    this.NaklAdditionRowDeleting(this, new NaklAdditionRowChangeEvent(((NaklAdditionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveNaklAdditionRow(NaklAdditionRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                NaklDS ds = new NaklDS();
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
                attribute2.FixedValue = "NaklAdditionDataTable";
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
        public partial class NaklRstDataTable : global::System.Data.TypedTableBase<NaklRstRow> {

            private global::System.Data.DataColumn columnSENDSTT;

            private global::System.Data.DataColumn columnSTATUS;

            private global::System.Data.DataColumn columnStatusName;

            private global::System.Data.DataColumn columnSTTCODE;

            private global::System.Data.DataColumn columnSTTDPACODE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NaklRstDataTable() {
                this.TableName = "NaklRst";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal NaklRstDataTable(global::System.Data.DataTable table) {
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
            protected NaklRstDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn SENDSTTColumn {
                get {
                    return this.columnSENDSTT;
                }
            }

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            public global::System.Data.DataColumn StatusNameColumn {
                get {
                    return this.columnStatusName;
                }
            }

            public global::System.Data.DataColumn STTCODEColumn {
                get {
                    return this.columnSTTCODE;
                }
            }

            public global::System.Data.DataColumn STTDPACODEColumn {
                get {
                    return this.columnSTTDPACODE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public NaklRstRow this[int index] {
                get {
                    return ((NaklRstRow)(this.Rows[index]));
                }
            }

            public event NaklRstRowChangeEventHandler NaklRstRowChanging;

            public event NaklRstRowChangeEventHandler NaklRstRowChanged;

            public event NaklRstRowChangeEventHandler NaklRstRowDeleting;

            public event NaklRstRowChangeEventHandler NaklRstRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddNaklRstRow(NaklRstRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NaklRstRow AddNaklRstRow(int SENDSTT, int STATUS, string StatusName, int STTCODE, int STTDPACODE) {
                NaklRstRow rowNaklRstRow = ((NaklRstRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        SENDSTT,
                        STATUS,
                        StatusName,
                        STTCODE,
                        STTDPACODE};
                rowNaklRstRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowNaklRstRow);
                return rowNaklRstRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                NaklRstDataTable cln = ((NaklRstDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new NaklRstDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnSENDSTT = base.Columns["SENDSTT"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnStatusName = base.Columns["StatusName"];
                this.columnSTTCODE = base.Columns["STTCODE"];
                this.columnSTTDPACODE = base.Columns["STTDPACODE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnSENDSTT = new global::System.Data.DataColumn("SENDSTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTT);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnStatusName = new global::System.Data.DataColumn("StatusName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatusName);
                this.columnSTTCODE = new global::System.Data.DataColumn("STTCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTTCODE);
                this.columnSTTDPACODE = new global::System.Data.DataColumn("STTDPACODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTTDPACODE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NaklRstRow NewNaklRstRow() {
                return ((NaklRstRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NaklRstRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(NaklRstRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.NaklRstRowChanged != null)) {
                    this.NaklRstRowChanged(this, new NaklRstRowChangeEvent(((NaklRstRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.NaklRstRowChanging != null)) {
                    this.NaklRstRowChanging(this, new NaklRstRowChangeEvent(((NaklRstRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.NaklRstRowDeleted != null)) {
                    this.NaklRstRowDeleted(this, new NaklRstRowChangeEvent(((NaklRstRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.NaklRstRowDeleting != null)) {
                    this.NaklRstRowDeleting(this, new NaklRstRowChangeEvent(((NaklRstRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveNaklRstRow(NaklRstRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                NaklDS ds = new NaklDS();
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
                attribute2.FixedValue = "NaklRstDataTable";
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
        public partial class NAKLRSTCNTDataTable : global::System.Data.TypedTableBase<NAKLRSTCNTRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NAKLRSTCNTDataTable() {
                this.TableName = "NAKLRSTCNT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal NAKLRSTCNTDataTable(global::System.Data.DataTable table) {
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
            protected NAKLRSTCNTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public NAKLRSTCNTRow this[int index] {
                get {
                    return ((NAKLRSTCNTRow)(this.Rows[index]));
                }
            }

            public event NAKLRSTCNTRowChangeEventHandler NAKLRSTCNTRowChanging;

            public event NAKLRSTCNTRowChangeEventHandler NAKLRSTCNTRowChanged;

            public event NAKLRSTCNTRowChangeEventHandler NAKLRSTCNTRowDeleting;

            public event NAKLRSTCNTRowChangeEventHandler NAKLRSTCNTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddNAKLRSTCNTRow(NAKLRSTCNTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NAKLRSTCNTRow AddNAKLRSTCNTRow() {
                NAKLRSTCNTRow rowNAKLRSTCNTRow = ((NAKLRSTCNTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowNAKLRSTCNTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowNAKLRSTCNTRow);
                return rowNAKLRSTCNTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                NAKLRSTCNTDataTable cln = ((NAKLRSTCNTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new NAKLRSTCNTDataTable();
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
            public NAKLRSTCNTRow NewNAKLRSTCNTRow() {
                return ((NAKLRSTCNTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NAKLRSTCNTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(NAKLRSTCNTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.NAKLRSTCNTRowChanged != null)) {
                    this.NAKLRSTCNTRowChanged(this, new NAKLRSTCNTRowChangeEvent(((NAKLRSTCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.NAKLRSTCNTRowChanging != null)) {
                    this.NAKLRSTCNTRowChanging(this, new NAKLRSTCNTRowChangeEvent(((NAKLRSTCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.NAKLRSTCNTRowDeleted != null)) {
                    this.NAKLRSTCNTRowDeleted(this, new NAKLRSTCNTRowChangeEvent(((NAKLRSTCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.NAKLRSTCNTRowDeleting != null)) {
                    this.NAKLRSTCNTRowDeleting(this, new NAKLRSTCNTRowChangeEvent(((NAKLRSTCNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveNAKLRSTCNTRow(NAKLRSTCNTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                NaklDS ds = new NaklDS();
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
                attribute2.FixedValue = "NAKLRSTCNTDataTable";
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
        public partial class FJ1201501_MAINRow : global::System.Data.DataRow {

            private FJ1201501_MAINDataTable tableFJ1201501_MAIN;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FJ1201501_MAINRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFJ1201501_MAIN = ((FJ1201501_MAINDataTable)(this.Table));
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableFJ1201501_MAIN.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.CARDCODEColumn] = value;
                }
            }

            public decimal RECNO {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.RECNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RECNO\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.RECNOColumn] = value;
                }
            }

            public string FIRM_NAME {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.FIRM_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_NAME\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.FIRM_NAMEColumn] = value;
                }
            }

            public string FIRM_INN {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.FIRM_INNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_INN\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.FIRM_INNColumn] = value;
                }
            }

            public string FIRM_SRPNDS {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.FIRM_SRPNDSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_SRPNDS\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.FIRM_SRPNDSColumn] = value;
                }
            }

            public global::System.DateTime N1 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFJ1201501_MAIN.N1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N1\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.N1Column] = value;
                }
            }

            public global::System.DateTime N2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFJ1201501_MAIN.N2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N2\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.N2Column] = value;
                }
            }

            public string N3 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.N3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N3\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.N3Column] = value;
                }
            }

            public decimal A1_6 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_6\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_6Column] = value;
                }
            }

            public decimal A1_7 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_7\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_7Column] = value;
                }
            }

            public decimal A1_8 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_8\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_8Column] = value;
                }
            }

            public decimal A1_9 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_9\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_9Column] = value;
                }
            }

            public decimal A1_10 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_10\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_10Column] = value;
                }
            }

            public decimal A1_11 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_11\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_11Column] = value;
                }
            }

            public decimal A1_12 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_12\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_12Column] = value;
                }
            }

            public decimal A1_13 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_13\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_13Column] = value;
                }
            }

            public decimal A1_14 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_14\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_14Column] = value;
                }
            }

            public decimal A2_7 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_7\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_7Column] = value;
                }
            }

            public decimal A2_8 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_8\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_8Column] = value;
                }
            }

            public decimal A2_9 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_9\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_9Column] = value;
                }
            }

            public decimal A2_10 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_10\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_10Column] = value;
                }
            }

            public decimal A2_11 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_11\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_11Column] = value;
                }
            }

            public string FIRM_EDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.FIRM_EDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_EDRPOU\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.FIRM_EDRPOUColumn] = value;
                }
            }

            public string REP_KS {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.REP_KSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_KS\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.REP_KSColumn] = value;
                }
            }

            public decimal FIRM_STFOND {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.FIRM_STFONDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_STFOND\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.FIRM_STFONDColumn] = value;
                }
            }

            public decimal A2_6 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_6\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_6Column] = value;
                }
            }

            public decimal REP_NYEAR {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.REP_NYEARColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_NYEAR\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.REP_NYEARColumn] = value;
                }
            }

            public string FIRM_ADR {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.FIRM_ADRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_ADR\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.FIRM_ADRColumn] = value;
                }
            }

            public decimal KV {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.KVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KV\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.KVColumn] = value;
                }
            }

            public decimal MN {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.MNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MN\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.MNColumn] = value;
                }
            }

            public string NUMDOC {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.NUMDOCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUMDOC\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.NUMDOCColumn] = value;
                }
            }

            public decimal RSTTYPE {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.RSTTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSTTYPE\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.RSTTYPEColumn] = value;
                }
            }

            public decimal R0G1S {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.R0G1SColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'R0G1S\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.R0G1SColumn] = value;
                }
            }

            public decimal R0G2S {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.R0G2SColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'R0G2S\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.R0G2SColumn] = value;
                }
            }

            public decimal R0G3S {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.R0G3SColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'R0G3S\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.R0G3SColumn] = value;
                }
            }

            public decimal R0G4 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.R0G4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'R0G4\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.R0G4Column] = value;
                }
            }

            public decimal R0G5 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.R0G5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'R0G5\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.R0G5Column] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableFJ1201501_MAIN.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.CODEColumn] = value;
                }
            }

            public string N4 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.N4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'N4\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.N4Column] = value;
                }
            }

            public double A3_6 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_6\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_6Column] = value;
                }
            }

            public double A3_7 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_7\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_7Column] = value;
                }
            }

            public double A3_8 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_8\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_8Column] = value;
                }
            }

            public double A3_9 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_9\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_9Column] = value;
                }
            }

            public double A3_10 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_10\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_10Column] = value;
                }
            }

            public double A3_11 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_11\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_11Column] = value;
                }
            }

            public double A3_12 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_12\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_12Column] = value;
                }
            }

            public double A3_13 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_13\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_13Column] = value;
                }
            }

            public double A3_14 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_14\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_14Column] = value;
                }
            }

            public double A4_6 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_6\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_6Column] = value;
                }
            }

            public double A4_7 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_7\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_7Column] = value;
                }
            }

            public double A4_8 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_8\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_8Column] = value;
                }
            }

            public double A4_9 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_9\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_9Column] = value;
                }
            }

            public double A4_10 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_10\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_10Column] = value;
                }
            }

            public double A4_11 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_11\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_11Column] = value;
                }
            }

            public int TAB1ROWCOUNT {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_MAIN.TAB1ROWCOUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1ROWCOUNT\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.TAB1ROWCOUNTColumn] = value;
                }
            }

            public int TAB2ROWCOUNT {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_MAIN.TAB2ROWCOUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2ROWCOUNT\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.TAB2ROWCOUNTColumn] = value;
                }
            }

            public int HZ {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_MAIN.HZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HZ\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.HZColumn] = value;
                }
            }

            public int HZN {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_MAIN.HZNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HZN\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.HZNColumn] = value;
                }
            }

            public int HNP {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_MAIN.HNPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HNP\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.HNPColumn] = value;
                }
            }

            public global::System.DateTime REP_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFJ1201501_MAIN.REP_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REP_DATE\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.REP_DATEColumn] = value;
                }
            }

            public string RUK {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.RUKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RUK\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.RUKColumn] = value;
                }
            }

            public string BUH {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.BUHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BUH\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.BUHColumn] = value;
                }
            }

            public string FIZ {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.FIZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIZ\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.FIZColumn] = value;
                }
            }

            public string FIRM_RUKINN {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.FIRM_RUKINNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_RUKINN\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.FIRM_RUKINNColumn] = value;
                }
            }

            public string FIRM_BUHINN {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.FIRM_BUHINNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_BUHINN\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.FIRM_BUHINNColumn] = value;
                }
            }

            public string FIRM_RUK {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.FIRM_RUKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_RUK\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.FIRM_RUKColumn] = value;
                }
            }

            public string FIRM_BUH {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_MAIN.FIRM_BUHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM_BUH\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.FIRM_BUHColumn] = value;
                }
            }

            public decimal A2_13 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_13\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_13Column] = value;
                }
            }

            public double A4_13 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_13\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_13Column] = value;
                }
            }

            public int HKV {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_MAIN.HKVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HKV\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.HKVColumn] = value;
                }
            }

            public decimal A2_71 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_71Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_71\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_71Column] = value;
                }
            }

            public decimal A2_81 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_81Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_81\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_81Column] = value;
                }
            }

            public decimal A2_14 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_14\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_14Column] = value;
                }
            }

            public double A4_71 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_71Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_71\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_71Column] = value;
                }
            }

            public double A4_81 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_81Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_81\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_81Column] = value;
                }
            }

            public double A4_14 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_14\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_14Column] = value;
                }
            }

            public double A1_61 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A1_61Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_61\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_61Column] = value;
                }
            }

            public decimal A1_71 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_71Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_71\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_71Column] = value;
                }
            }

            public decimal A1_81 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_81Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_81\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_81Column] = value;
                }
            }

            public decimal A1_72 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_72Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_72\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_72Column] = value;
                }
            }

            public decimal A1_82 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_82Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_82\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_82Column] = value;
                }
            }

            public double A3_61 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_61Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_61\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_61Column] = value;
                }
            }

            public double A3_71 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_71Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_71\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_71Column] = value;
                }
            }

            public double A3_81 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_81Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_81\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_81Column] = value;
                }
            }

            public double A3_72 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_72Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_72\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_72Column] = value;
                }
            }

            public double A3_82 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_82Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_82\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_82Column] = value;
                }
            }

            public decimal A1_91 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_91Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_91\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_91Column] = value;
                }
            }

            public decimal A1_101 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_101Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_101\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_101Column] = value;
                }
            }

            public decimal A1_111 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_111Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_111\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_111Column] = value;
                }
            }

            public decimal A1_121 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_121Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_121\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_121Column] = value;
                }
            }

            public double A3_91 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_91Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_91\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_91Column] = value;
                }
            }

            public double A3_101 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_101Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_101\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_101Column] = value;
                }
            }

            public double A3_111 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_111Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_111\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_111Column] = value;
                }
            }

            public double A3_121 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_121Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_121\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_121Column] = value;
                }
            }

            public double A1_90 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A1_90Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_90\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_90Column] = value;
                }
            }

            public double A1_100 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A1_100Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_100\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_100Column] = value;
                }
            }

            public double A1_110 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A1_110Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_110\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_110Column] = value;
                }
            }

            public double A1_120 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A1_120Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_120\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_120Column] = value;
                }
            }

            public double A3_90 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_90Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_90\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_90Column] = value;
                }
            }

            public double A3_100 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_100Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_100\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_100Column] = value;
                }
            }

            public double A3_110 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_110Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_110\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_110Column] = value;
                }
            }

            public double A3_120 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_120Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_120\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_120Column] = value;
                }
            }

            public decimal A1_73 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_73Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_73\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_73Column] = value;
                }
            }

            public decimal A1_83 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A1_83Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A1_83\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A1_83Column] = value;
                }
            }

            public decimal A2_73 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_73Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_73\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_73Column] = value;
                }
            }

            public decimal A2_83 {
                get {
                    try {
                        return ((decimal)(this[this.tableFJ1201501_MAIN.A2_83Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A2_83\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A2_83Column] = value;
                }
            }

            public double A3_73 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_73Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_73\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_73Column] = value;
                }
            }

            public double A3_83 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A3_83Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A3_83\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A3_83Column] = value;
                }
            }

            public double A4_73 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_73Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_73\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_73Column] = value;
                }
            }

            public double A4_83 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_MAIN.A4_83Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'A4_83\' в таблице \'FJ1201501_MAIN\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_MAIN.A4_83Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableFJ1201501_MAIN.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableFJ1201501_MAIN.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRECNONull() {
                return this.IsNull(this.tableFJ1201501_MAIN.RECNOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRECNONull() {
                this[this.tableFJ1201501_MAIN.RECNOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_NAMENull() {
                return this.IsNull(this.tableFJ1201501_MAIN.FIRM_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_NAMENull() {
                this[this.tableFJ1201501_MAIN.FIRM_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_INNNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.FIRM_INNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_INNNull() {
                this[this.tableFJ1201501_MAIN.FIRM_INNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_SRPNDSNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.FIRM_SRPNDSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_SRPNDSNull() {
                this[this.tableFJ1201501_MAIN.FIRM_SRPNDSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN1Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.N1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN1Null() {
                this[this.tableFJ1201501_MAIN.N1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN2Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.N2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN2Null() {
                this[this.tableFJ1201501_MAIN.N2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN3Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.N3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN3Null() {
                this[this.tableFJ1201501_MAIN.N3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_6Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_6Null() {
                this[this.tableFJ1201501_MAIN.A1_6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_7Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_7Null() {
                this[this.tableFJ1201501_MAIN.A1_7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_8Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_8Null() {
                this[this.tableFJ1201501_MAIN.A1_8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_9Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_9Null() {
                this[this.tableFJ1201501_MAIN.A1_9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_10Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_10Null() {
                this[this.tableFJ1201501_MAIN.A1_10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_11Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_11Null() {
                this[this.tableFJ1201501_MAIN.A1_11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_12Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_12Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_12Null() {
                this[this.tableFJ1201501_MAIN.A1_12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_13Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_13Null() {
                this[this.tableFJ1201501_MAIN.A1_13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_14Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_14Null() {
                this[this.tableFJ1201501_MAIN.A1_14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_7Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_7Null() {
                this[this.tableFJ1201501_MAIN.A2_7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_8Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_8Null() {
                this[this.tableFJ1201501_MAIN.A2_8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_9Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_9Null() {
                this[this.tableFJ1201501_MAIN.A2_9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_10Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_10Null() {
                this[this.tableFJ1201501_MAIN.A2_10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_11Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_11Null() {
                this[this.tableFJ1201501_MAIN.A2_11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_EDRPOUNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.FIRM_EDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_EDRPOUNull() {
                this[this.tableFJ1201501_MAIN.FIRM_EDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_KSNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.REP_KSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_KSNull() {
                this[this.tableFJ1201501_MAIN.REP_KSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_STFONDNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.FIRM_STFONDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_STFONDNull() {
                this[this.tableFJ1201501_MAIN.FIRM_STFONDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_6Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_6Null() {
                this[this.tableFJ1201501_MAIN.A2_6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_NYEARNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.REP_NYEARColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_NYEARNull() {
                this[this.tableFJ1201501_MAIN.REP_NYEARColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_ADRNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.FIRM_ADRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_ADRNull() {
                this[this.tableFJ1201501_MAIN.FIRM_ADRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.KVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVNull() {
                this[this.tableFJ1201501_MAIN.KVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMNNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.MNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMNNull() {
                this[this.tableFJ1201501_MAIN.MNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMDOCNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.NUMDOCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMDOCNull() {
                this[this.tableFJ1201501_MAIN.NUMDOCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSTTYPENull() {
                return this.IsNull(this.tableFJ1201501_MAIN.RSTTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSTTYPENull() {
                this[this.tableFJ1201501_MAIN.RSTTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsR0G1SNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.R0G1SColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetR0G1SNull() {
                this[this.tableFJ1201501_MAIN.R0G1SColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsR0G2SNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.R0G2SColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetR0G2SNull() {
                this[this.tableFJ1201501_MAIN.R0G2SColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsR0G3SNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.R0G3SColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetR0G3SNull() {
                this[this.tableFJ1201501_MAIN.R0G3SColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsR0G4Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.R0G4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetR0G4Null() {
                this[this.tableFJ1201501_MAIN.R0G4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsR0G5Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.R0G5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetR0G5Null() {
                this[this.tableFJ1201501_MAIN.R0G5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFJ1201501_MAIN.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFJ1201501_MAIN.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsN4Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.N4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetN4Null() {
                this[this.tableFJ1201501_MAIN.N4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_6Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_6Null() {
                this[this.tableFJ1201501_MAIN.A3_6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_7Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_7Null() {
                this[this.tableFJ1201501_MAIN.A3_7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_8Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_8Null() {
                this[this.tableFJ1201501_MAIN.A3_8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_9Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_9Null() {
                this[this.tableFJ1201501_MAIN.A3_9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_10Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_10Null() {
                this[this.tableFJ1201501_MAIN.A3_10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_11Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_11Null() {
                this[this.tableFJ1201501_MAIN.A3_11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_12Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_12Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_12Null() {
                this[this.tableFJ1201501_MAIN.A3_12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_13Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_13Null() {
                this[this.tableFJ1201501_MAIN.A3_13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_14Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_14Null() {
                this[this.tableFJ1201501_MAIN.A3_14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_6Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_6Null() {
                this[this.tableFJ1201501_MAIN.A4_6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_7Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_7Null() {
                this[this.tableFJ1201501_MAIN.A4_7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_8Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_8Null() {
                this[this.tableFJ1201501_MAIN.A4_8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_9Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_9Null() {
                this[this.tableFJ1201501_MAIN.A4_9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_10Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_10Null() {
                this[this.tableFJ1201501_MAIN.A4_10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_11Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_11Null() {
                this[this.tableFJ1201501_MAIN.A4_11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1ROWCOUNTNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.TAB1ROWCOUNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1ROWCOUNTNull() {
                this[this.tableFJ1201501_MAIN.TAB1ROWCOUNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2ROWCOUNTNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.TAB2ROWCOUNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2ROWCOUNTNull() {
                this[this.tableFJ1201501_MAIN.TAB2ROWCOUNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHZNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.HZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHZNull() {
                this[this.tableFJ1201501_MAIN.HZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHZNNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.HZNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHZNNull() {
                this[this.tableFJ1201501_MAIN.HZNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHNPNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.HNPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHNPNull() {
                this[this.tableFJ1201501_MAIN.HNPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREP_DATENull() {
                return this.IsNull(this.tableFJ1201501_MAIN.REP_DATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREP_DATENull() {
                this[this.tableFJ1201501_MAIN.REP_DATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRUKNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.RUKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRUKNull() {
                this[this.tableFJ1201501_MAIN.RUKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBUHNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.BUHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBUHNull() {
                this[this.tableFJ1201501_MAIN.BUHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIZNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.FIZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIZNull() {
                this[this.tableFJ1201501_MAIN.FIZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_RUKINNNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.FIRM_RUKINNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_RUKINNNull() {
                this[this.tableFJ1201501_MAIN.FIRM_RUKINNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_BUHINNNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.FIRM_BUHINNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_BUHINNNull() {
                this[this.tableFJ1201501_MAIN.FIRM_BUHINNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_RUKNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.FIRM_RUKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_RUKNull() {
                this[this.tableFJ1201501_MAIN.FIRM_RUKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRM_BUHNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.FIRM_BUHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRM_BUHNull() {
                this[this.tableFJ1201501_MAIN.FIRM_BUHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_13Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_13Null() {
                this[this.tableFJ1201501_MAIN.A2_13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_13Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_13Null() {
                this[this.tableFJ1201501_MAIN.A4_13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHKVNull() {
                return this.IsNull(this.tableFJ1201501_MAIN.HKVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHKVNull() {
                this[this.tableFJ1201501_MAIN.HKVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_71Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_71Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_71Null() {
                this[this.tableFJ1201501_MAIN.A2_71Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_81Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_81Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_81Null() {
                this[this.tableFJ1201501_MAIN.A2_81Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_14Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_14Null() {
                this[this.tableFJ1201501_MAIN.A2_14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_71Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_71Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_71Null() {
                this[this.tableFJ1201501_MAIN.A4_71Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_81Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_81Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_81Null() {
                this[this.tableFJ1201501_MAIN.A4_81Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_14Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_14Null() {
                this[this.tableFJ1201501_MAIN.A4_14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_61Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_61Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_61Null() {
                this[this.tableFJ1201501_MAIN.A1_61Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_71Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_71Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_71Null() {
                this[this.tableFJ1201501_MAIN.A1_71Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_81Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_81Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_81Null() {
                this[this.tableFJ1201501_MAIN.A1_81Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_72Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_72Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_72Null() {
                this[this.tableFJ1201501_MAIN.A1_72Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_82Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_82Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_82Null() {
                this[this.tableFJ1201501_MAIN.A1_82Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_61Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_61Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_61Null() {
                this[this.tableFJ1201501_MAIN.A3_61Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_71Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_71Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_71Null() {
                this[this.tableFJ1201501_MAIN.A3_71Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_81Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_81Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_81Null() {
                this[this.tableFJ1201501_MAIN.A3_81Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_72Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_72Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_72Null() {
                this[this.tableFJ1201501_MAIN.A3_72Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_82Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_82Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_82Null() {
                this[this.tableFJ1201501_MAIN.A3_82Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_91Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_91Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_91Null() {
                this[this.tableFJ1201501_MAIN.A1_91Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_101Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_101Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_101Null() {
                this[this.tableFJ1201501_MAIN.A1_101Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_111Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_111Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_111Null() {
                this[this.tableFJ1201501_MAIN.A1_111Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_121Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_121Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_121Null() {
                this[this.tableFJ1201501_MAIN.A1_121Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_91Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_91Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_91Null() {
                this[this.tableFJ1201501_MAIN.A3_91Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_101Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_101Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_101Null() {
                this[this.tableFJ1201501_MAIN.A3_101Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_111Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_111Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_111Null() {
                this[this.tableFJ1201501_MAIN.A3_111Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_121Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_121Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_121Null() {
                this[this.tableFJ1201501_MAIN.A3_121Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_90Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_90Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_90Null() {
                this[this.tableFJ1201501_MAIN.A1_90Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_100Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_100Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_100Null() {
                this[this.tableFJ1201501_MAIN.A1_100Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_110Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_110Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_110Null() {
                this[this.tableFJ1201501_MAIN.A1_110Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_120Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_120Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_120Null() {
                this[this.tableFJ1201501_MAIN.A1_120Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_90Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_90Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_90Null() {
                this[this.tableFJ1201501_MAIN.A3_90Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_100Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_100Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_100Null() {
                this[this.tableFJ1201501_MAIN.A3_100Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_110Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_110Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_110Null() {
                this[this.tableFJ1201501_MAIN.A3_110Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_120Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_120Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_120Null() {
                this[this.tableFJ1201501_MAIN.A3_120Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_73Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_73Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_73Null() {
                this[this.tableFJ1201501_MAIN.A1_73Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA1_83Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A1_83Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA1_83Null() {
                this[this.tableFJ1201501_MAIN.A1_83Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_73Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_73Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_73Null() {
                this[this.tableFJ1201501_MAIN.A2_73Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA2_83Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A2_83Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA2_83Null() {
                this[this.tableFJ1201501_MAIN.A2_83Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_73Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_73Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_73Null() {
                this[this.tableFJ1201501_MAIN.A3_73Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA3_83Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A3_83Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA3_83Null() {
                this[this.tableFJ1201501_MAIN.A3_83Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_73Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_73Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_73Null() {
                this[this.tableFJ1201501_MAIN.A4_73Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsA4_83Null() {
                return this.IsNull(this.tableFJ1201501_MAIN.A4_83Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetA4_83Null() {
                this[this.tableFJ1201501_MAIN.A4_83Column] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FJ1201501_TAB1Row : global::System.Data.DataRow {

            private FJ1201501_TAB1DataTable tableFJ1201501_TAB1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FJ1201501_TAB1Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFJ1201501_TAB1 = ((FJ1201501_TAB1DataTable)(this.Table));
            }

            public double TAB1_A10 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A10\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A10Column] = value;
                }
            }

            public double TAB1_A101 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A101Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A101\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A101Column] = value;
                }
            }

            public double TAB1_A11 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A11\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A11Column] = value;
                }
            }

            public double TAB1_A111 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A111Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A111\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A111Column] = value;
                }
            }

            public double TAB1_A12 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A12\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A12Column] = value;
                }
            }

            public double TAB1_A121 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A121Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A121\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A121Column] = value;
                }
            }

            public double TAB1_A13 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A13\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A13Column] = value;
                }
            }

            public double TAB1_A14 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A14\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A14Column] = value;
                }
            }

            public double TAB1_A6 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A6\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A6Column] = value;
                }
            }

            public double TAB1_A7 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A7\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A7Column] = value;
                }
            }

            public double TAB1_A71 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A71Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A71\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A71Column] = value;
                }
            }

            public double TAB1_A72 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A72Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A72\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A72Column] = value;
                }
            }

            public double TAB1_A73 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A73Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A73\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A73Column] = value;
                }
            }

            public double TAB1_A8 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A8\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A8Column] = value;
                }
            }

            public double TAB1_A81 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A81Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A81\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A81Column] = value;
                }
            }

            public double TAB1_A82 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A82Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A82\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A82Column] = value;
                }
            }

            public double TAB1_A83 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A83Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A83\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A83Column] = value;
                }
            }

            public double TAB1_A9 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A9\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A9Column] = value;
                }
            }

            public double TAB1_A91 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A91Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A91\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A91Column] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableFJ1201501_TAB1.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.CODEColumn] = value;
                }
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableFJ1201501_TAB1.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.CARDCODEColumn] = value;
                }
            }

            public int RECNO {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.RECNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RECNO\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.RECNOColumn] = value;
                }
            }

            public string TAB1_A1 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_A1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A1\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A1Column] = value;
                }
            }

            public global::System.DateTime TAB1_A2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFJ1201501_TAB1.TAB1_A2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A2\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A2Column] = value;
                }
            }

            public string TAB1_A3 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_A3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A3\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A3Column] = value;
                }
            }

            public string TAB1_A4 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_A4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A4\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A4Column] = value;
                }
            }

            public string TAB1_A5 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_A5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A5\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A5Column] = value;
                }
            }

            public long NAKLCODE {
                get {
                    try {
                        return ((long)(this[this.tableFJ1201501_TAB1.NAKLCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAKLCODE\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.NAKLCODEColumn] = value;
                }
            }

            public int NAKLTYPE {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.NAKLTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAKLTYPE\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.NAKLTYPEColumn] = value;
                }
            }

            public int PKRED {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.PKREDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PKRED\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.PKREDColumn] = value;
                }
            }

            public string TAB1_WMDTYPE_STR {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_WMDTYPE_STRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_WMDTYPE_STR\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_WMDTYPE_STRColumn] = value;
                }
            }

            public int TAB1_WMDTYPE {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.TAB1_WMDTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_WMDTYPE\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_WMDTYPEColumn] = value;
                }
            }

            public int TAB1_KOR {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.TAB1_KORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_KOR\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_KORColumn] = value;
                }
            }

            public int TAB1_NREZ {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.TAB1_NREZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_NREZ\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_NREZColumn] = value;
                }
            }

            public global::System.DateTime TAB1_DTVP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFJ1201501_TAB1.TAB1_DTVPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_DTVP\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_DTVPColumn] = value;
                }
            }

            public int TAB1_A5U {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.TAB1_A5UColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A5U\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A5UColumn] = value;
                }
            }

            public string TAB1_ZAGSTT {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_ZAGSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_ZAGSTT\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_ZAGSTTColumn] = value;
                }
            }

            public string TAB1_DTVN {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_DTVNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_DTVN\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_DTVNColumn] = value;
                }
            }

            public string TAB1_DEPT {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_DEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_DEPT\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_DEPTColumn] = value;
                }
            }

            public string HNP {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.HNPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HNP\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.HNPColumn] = value;
                }
            }

            public string TAB1_ABLDEPT {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_ABLDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_ABLDEPT\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_ABLDEPTColumn] = value;
                }
            }

            public string TAB1_ABLEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_ABLEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_ABLEDRPOU\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_ABLEDRPOUColumn] = value;
                }
            }

            public string TAB1_LIT1 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_LIT1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_LIT1\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_LIT1Column] = value;
                }
            }

            public string TAB1_LIT2 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_LIT2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_LIT2\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_LIT2Column] = value;
                }
            }

            public int TAB1_A1I {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.TAB1_A1IColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A1I\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A1IColumn] = value;
                }
            }

            public int TAB1_A31 {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.TAB1_A31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A31\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A31Column] = value;
                }
            }

            public global::System.DateTime TAB1_D1_DKOR {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFJ1201501_TAB1.TAB1_D1_DKORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_D1_DKOR\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_D1_DKORColumn] = value;
                }
            }

            public string TAB1_D1_NUM {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_D1_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_D1_NUM\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_D1_NUMColumn] = value;
                }
            }

            public string TAB1_D1_PID {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_D1_PIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_D1_PID\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_D1_PIDColumn] = value;
                }
            }

            public double TAB1_A61 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A61Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A61\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A61Column] = value;
                }
            }

            public string TAB1_LIT3 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB1.TAB1_LIT3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_LIT3\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_LIT3Column] = value;
                }
            }

            public double TAB1_A90 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A90Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A90\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A90Column] = value;
                }
            }

            public double TAB1_A100 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A100Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A100\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A100Column] = value;
                }
            }

            public double TAB1_A110 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A110Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A110\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A110Column] = value;
                }
            }

            public double TAB1_A120 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB1.TAB1_A120Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_A120\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_A120Column] = value;
                }
            }

            public int TAB1_KM {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.TAB1_KMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_KM\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_KMColumn] = value;
                }
            }

            public int TAB1_D2 {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.TAB1_D2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_D2\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_D2Column] = value;
                }
            }

            public int TAB1_NA {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB1.TAB1_NAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB1_NA\' в таблице \'FJ1201501_TAB1\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB1.TAB1_NAColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A10Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A10Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A101Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A101Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A101Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A101Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A11Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A11Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A111Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A111Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A111Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A111Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A12Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A12Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A12Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A121Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A121Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A121Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A121Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A13Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A13Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A14Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A14Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A6Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A6Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A7Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A7Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A71Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A71Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A71Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A71Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A72Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A72Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A72Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A72Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A73Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A73Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A73Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A73Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A8Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A8Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A81Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A81Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A81Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A81Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A82Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A82Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A82Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A82Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A83Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A83Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A83Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A83Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A9Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A9Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A91Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A91Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A91Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A91Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFJ1201501_TAB1.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFJ1201501_TAB1.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableFJ1201501_TAB1.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableFJ1201501_TAB1.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRECNONull() {
                return this.IsNull(this.tableFJ1201501_TAB1.RECNOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRECNONull() {
                this[this.tableFJ1201501_TAB1.RECNOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A1Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A1Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A2Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A2Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A3Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A3Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A4Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A4Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A5Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A5Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAKLCODENull() {
                return this.IsNull(this.tableFJ1201501_TAB1.NAKLCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAKLCODENull() {
                this[this.tableFJ1201501_TAB1.NAKLCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAKLTYPENull() {
                return this.IsNull(this.tableFJ1201501_TAB1.NAKLTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAKLTYPENull() {
                this[this.tableFJ1201501_TAB1.NAKLTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPKREDNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.PKREDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPKREDNull() {
                this[this.tableFJ1201501_TAB1.PKREDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_WMDTYPE_STRNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_WMDTYPE_STRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_WMDTYPE_STRNull() {
                this[this.tableFJ1201501_TAB1.TAB1_WMDTYPE_STRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_WMDTYPENull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_WMDTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_WMDTYPENull() {
                this[this.tableFJ1201501_TAB1.TAB1_WMDTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_KORNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_KORColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_KORNull() {
                this[this.tableFJ1201501_TAB1.TAB1_KORColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_NREZNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_NREZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_NREZNull() {
                this[this.tableFJ1201501_TAB1.TAB1_NREZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_DTVPNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_DTVPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_DTVPNull() {
                this[this.tableFJ1201501_TAB1.TAB1_DTVPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A5UNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A5UColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A5UNull() {
                this[this.tableFJ1201501_TAB1.TAB1_A5UColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_ZAGSTTNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_ZAGSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_ZAGSTTNull() {
                this[this.tableFJ1201501_TAB1.TAB1_ZAGSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_DTVNNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_DTVNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_DTVNNull() {
                this[this.tableFJ1201501_TAB1.TAB1_DTVNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_DEPTNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_DEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_DEPTNull() {
                this[this.tableFJ1201501_TAB1.TAB1_DEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHNPNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.HNPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHNPNull() {
                this[this.tableFJ1201501_TAB1.HNPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_ABLDEPTNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_ABLDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_ABLDEPTNull() {
                this[this.tableFJ1201501_TAB1.TAB1_ABLDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_ABLEDRPOUNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_ABLEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_ABLEDRPOUNull() {
                this[this.tableFJ1201501_TAB1.TAB1_ABLEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_LIT1Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_LIT1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_LIT1Null() {
                this[this.tableFJ1201501_TAB1.TAB1_LIT1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_LIT2Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_LIT2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_LIT2Null() {
                this[this.tableFJ1201501_TAB1.TAB1_LIT2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A1INull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A1IColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A1INull() {
                this[this.tableFJ1201501_TAB1.TAB1_A1IColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A31Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A31Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A31Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A31Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_D1_DKORNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_D1_DKORColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_D1_DKORNull() {
                this[this.tableFJ1201501_TAB1.TAB1_D1_DKORColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_D1_NUMNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_D1_NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_D1_NUMNull() {
                this[this.tableFJ1201501_TAB1.TAB1_D1_NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_D1_PIDNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_D1_PIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_D1_PIDNull() {
                this[this.tableFJ1201501_TAB1.TAB1_D1_PIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A61Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A61Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A61Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A61Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_LIT3Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_LIT3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_LIT3Null() {
                this[this.tableFJ1201501_TAB1.TAB1_LIT3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A90Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A90Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A90Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A90Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A100Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A100Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A100Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A100Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A110Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A110Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A110Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A110Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_A120Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_A120Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_A120Null() {
                this[this.tableFJ1201501_TAB1.TAB1_A120Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_KMNull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_KMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_KMNull() {
                this[this.tableFJ1201501_TAB1.TAB1_KMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_D2Null() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_D2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_D2Null() {
                this[this.tableFJ1201501_TAB1.TAB1_D2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB1_NANull() {
                return this.IsNull(this.tableFJ1201501_TAB1.TAB1_NAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB1_NANull() {
                this[this.tableFJ1201501_TAB1.TAB1_NAColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FJ1201501_TAB2Row : global::System.Data.DataRow {

            private FJ1201501_TAB2DataTable tableFJ1201501_TAB2;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal FJ1201501_TAB2Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableFJ1201501_TAB2 = ((FJ1201501_TAB2DataTable)(this.Table));
            }

            public double TAB2_A10 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A10\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A10Column] = value;
                }
            }

            public double TAB2_A11 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A11\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A11Column] = value;
                }
            }

            public double TAB2_A13 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A13\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A13Column] = value;
                }
            }

            public double TAB2_A14 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A14\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A14Column] = value;
                }
            }

            public double TAB2_A6 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A6\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A6Column] = value;
                }
            }

            public double TAB2_A7 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A7\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A7Column] = value;
                }
            }

            public double TAB2_A71 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A71Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A71\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A71Column] = value;
                }
            }

            public double TAB2_A73 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A73Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A73\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A73Column] = value;
                }
            }

            public double TAB2_A8 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A8\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A8Column] = value;
                }
            }

            public double TAB2_A81 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A81Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A81\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A81Column] = value;
                }
            }

            public double TAB2_A83 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A83Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A83\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A83Column] = value;
                }
            }

            public double TAB2_A9 {
                get {
                    try {
                        return ((double)(this[this.tableFJ1201501_TAB2.TAB2_A9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A9\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A9Column] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableFJ1201501_TAB2.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.CODEColumn] = value;
                }
            }

            public long CARDCODE {
                get {
                    try {
                        return ((long)(this[this.tableFJ1201501_TAB2.CARDCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CARDCODE\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.CARDCODEColumn] = value;
                }
            }

            public int RECNO {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.RECNOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RECNO\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.RECNOColumn] = value;
                }
            }

            public string TAB2_A1 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_A1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A1\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A1Column] = value;
                }
            }

            public global::System.DateTime TAB2_A2 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFJ1201501_TAB2.TAB2_A2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A2\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A2Column] = value;
                }
            }

            public string TAB2_A3 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_A3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A3\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A3Column] = value;
                }
            }

            public string TAB2_A4 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_A4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A4\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A4Column] = value;
                }
            }

            public string TAB2_A5 {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_A5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A5\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A5Column] = value;
                }
            }

            public long TAB2_A3I {
                get {
                    try {
                        return ((long)(this[this.tableFJ1201501_TAB2.TAB2_A3IColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A3I\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A3IColumn] = value;
                }
            }

            public long NAKLCODE {
                get {
                    try {
                        return ((long)(this[this.tableFJ1201501_TAB2.NAKLCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAKLCODE\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.NAKLCODEColumn] = value;
                }
            }

            public int NAKLTYPE {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.NAKLTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAKLTYPE\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.NAKLTYPEColumn] = value;
                }
            }

            public int PZOB {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.PZOBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PZOB\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.PZOBColumn] = value;
                }
            }

            public int TAB2_A1I {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.TAB2_A1IColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A1I\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A1IColumn] = value;
                }
            }

            public string TAB2_WMDTYPE_STR {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_WMDTYPE_STRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_WMDTYPE_STR\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_WMDTYPE_STRColumn] = value;
                }
            }

            public int TAB2_WMDTYPE {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.TAB2_WMDTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_WMDTYPE\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_WMDTYPEColumn] = value;
                }
            }

            public int TAB2_KOR {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.TAB2_KORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_KOR\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_KORColumn] = value;
                }
            }

            public int TAB2_NREZ {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.TAB2_NREZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_NREZ\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_NREZColumn] = value;
                }
            }

            public int TAB2_A5U {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.TAB2_A5UColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A5U\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A5UColumn] = value;
                }
            }

            public int NAKLREG {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.NAKLREGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAKLREG\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.NAKLREGColumn] = value;
                }
            }

            public string HNP {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.HNPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HNP\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.HNPColumn] = value;
                }
            }

            public string TAB2_ABLEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_ABLEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_ABLEDRPOU\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_ABLEDRPOUColumn] = value;
                }
            }

            public string TAB2_ABLDEPT {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_ABLDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_ABLDEPT\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_ABLDEPTColumn] = value;
                }
            }

            public string TAB2_TP {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_TPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_TP\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_TPColumn] = value;
                }
            }

            public string TAB2_LIT {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_LITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_LIT\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_LITColumn] = value;
                }
            }

            public int TAB2_A31 {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.TAB2_A31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_A31\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_A31Column] = value;
                }
            }

            public global::System.DateTime TAB2_D1_DKOR {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFJ1201501_TAB2.TAB2_D1_DKORColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_D1_DKOR\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_D1_DKORColumn] = value;
                }
            }

            public string TAB2_D1_NUM {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_D1_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_D1_NUM\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_D1_NUMColumn] = value;
                }
            }

            public global::System.DateTime TAB2_D1_DOTR {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFJ1201501_TAB2.TAB2_D1_DOTRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_D1_DOTR\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_D1_DOTRColumn] = value;
                }
            }

            public string TAB2_D1_PID {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_D1_PIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_D1_PID\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_D1_PIDColumn] = value;
                }
            }

            public int TAB2_CX {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.TAB2_CXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_CX\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_CXColumn] = value;
                }
            }

            public string TAB2_LGOT {
                get {
                    try {
                        return ((string)(this[this.tableFJ1201501_TAB2.TAB2_LGOTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_LGOT\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_LGOTColumn] = value;
                }
            }

            public int TAB2_Z {
                get {
                    try {
                        return ((int)(this[this.tableFJ1201501_TAB2.TAB2_ZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_Z\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_ZColumn] = value;
                }
            }

            public global::System.DateTime TAB2_CUSTDECDTR {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFJ1201501_TAB2.TAB2_CUSTDECDTRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAB2_CUSTDECDTR\' в таблице \'FJ1201501_TAB2\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableFJ1201501_TAB2.TAB2_CUSTDECDTRColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A10Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A10Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A11Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A11Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A13Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A13Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A14Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A14Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A6Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A6Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A6Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A7Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A7Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A71Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A71Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A71Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A71Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A73Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A73Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A73Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A73Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A8Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A8Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A81Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A81Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A81Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A81Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A83Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A83Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A83Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A83Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A9Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A9Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableFJ1201501_TAB2.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableFJ1201501_TAB2.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCARDCODENull() {
                return this.IsNull(this.tableFJ1201501_TAB2.CARDCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCARDCODENull() {
                this[this.tableFJ1201501_TAB2.CARDCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRECNONull() {
                return this.IsNull(this.tableFJ1201501_TAB2.RECNOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRECNONull() {
                this[this.tableFJ1201501_TAB2.RECNOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A1Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A1Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A2Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A2Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A3Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A3Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A4Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A4Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A5Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A5Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A5Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A3INull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A3IColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A3INull() {
                this[this.tableFJ1201501_TAB2.TAB2_A3IColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAKLCODENull() {
                return this.IsNull(this.tableFJ1201501_TAB2.NAKLCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAKLCODENull() {
                this[this.tableFJ1201501_TAB2.NAKLCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAKLTYPENull() {
                return this.IsNull(this.tableFJ1201501_TAB2.NAKLTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAKLTYPENull() {
                this[this.tableFJ1201501_TAB2.NAKLTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPZOBNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.PZOBColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPZOBNull() {
                this[this.tableFJ1201501_TAB2.PZOBColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A1INull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A1IColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A1INull() {
                this[this.tableFJ1201501_TAB2.TAB2_A1IColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_WMDTYPE_STRNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_WMDTYPE_STRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_WMDTYPE_STRNull() {
                this[this.tableFJ1201501_TAB2.TAB2_WMDTYPE_STRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_WMDTYPENull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_WMDTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_WMDTYPENull() {
                this[this.tableFJ1201501_TAB2.TAB2_WMDTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_KORNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_KORColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_KORNull() {
                this[this.tableFJ1201501_TAB2.TAB2_KORColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_NREZNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_NREZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_NREZNull() {
                this[this.tableFJ1201501_TAB2.TAB2_NREZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A5UNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A5UColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A5UNull() {
                this[this.tableFJ1201501_TAB2.TAB2_A5UColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAKLREGNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.NAKLREGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAKLREGNull() {
                this[this.tableFJ1201501_TAB2.NAKLREGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHNPNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.HNPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHNPNull() {
                this[this.tableFJ1201501_TAB2.HNPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_ABLEDRPOUNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_ABLEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_ABLEDRPOUNull() {
                this[this.tableFJ1201501_TAB2.TAB2_ABLEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_ABLDEPTNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_ABLDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_ABLDEPTNull() {
                this[this.tableFJ1201501_TAB2.TAB2_ABLDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_TPNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_TPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_TPNull() {
                this[this.tableFJ1201501_TAB2.TAB2_TPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_LITNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_LITColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_LITNull() {
                this[this.tableFJ1201501_TAB2.TAB2_LITColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_A31Null() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_A31Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_A31Null() {
                this[this.tableFJ1201501_TAB2.TAB2_A31Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_D1_DKORNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_D1_DKORColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_D1_DKORNull() {
                this[this.tableFJ1201501_TAB2.TAB2_D1_DKORColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_D1_NUMNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_D1_NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_D1_NUMNull() {
                this[this.tableFJ1201501_TAB2.TAB2_D1_NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_D1_DOTRNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_D1_DOTRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_D1_DOTRNull() {
                this[this.tableFJ1201501_TAB2.TAB2_D1_DOTRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_D1_PIDNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_D1_PIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_D1_PIDNull() {
                this[this.tableFJ1201501_TAB2.TAB2_D1_PIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_CXNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_CXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_CXNull() {
                this[this.tableFJ1201501_TAB2.TAB2_CXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_LGOTNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_LGOTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_LGOTNull() {
                this[this.tableFJ1201501_TAB2.TAB2_LGOTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_ZNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_ZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_ZNull() {
                this[this.tableFJ1201501_TAB2.TAB2_ZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAB2_CUSTDECDTRNull() {
                return this.IsNull(this.tableFJ1201501_TAB2.TAB2_CUSTDECDTRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAB2_CUSTDECDTRNull() {
                this[this.tableFJ1201501_TAB2.TAB2_CUSTDECDTRColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class NAKL_DEFAULTSRow : global::System.Data.DataRow {

            private NAKL_DEFAULTSDataTable tableNAKL_DEFAULTS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal NAKL_DEFAULTSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableNAKL_DEFAULTS = ((NAKL_DEFAULTSDataTable)(this.Table));
            }

            public int ADD2_ENABLED {
                get {
                    try {
                        return ((int)(this[this.tableNAKL_DEFAULTS.ADD2_ENABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADD2_ENABLED\' в таблице \'NAKL_DEFAULTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNAKL_DEFAULTS.ADD2_ENABLEDColumn] = value;
                }
            }

            public string ADD2_INN {
                get {
                    try {
                        return ((string)(this[this.tableNAKL_DEFAULTS.ADD2_INNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADD2_INN\' в таблице \'NAKL_DEFAULTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNAKL_DEFAULTS.ADD2_INNColumn] = value;
                }
            }

            public int ADD2_USE_SIGNER_CHECK {
                get {
                    try {
                        return ((int)(this[this.tableNAKL_DEFAULTS.ADD2_USE_SIGNER_CHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADD2_USE_SIGNER_CHECK\' в таблице \'NAKL_DEFAULTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNAKL_DEFAULTS.ADD2_USE_SIGNER_CHECKColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableNAKL_DEFAULTS.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'NAKL_DEFAULTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNAKL_DEFAULTS.IDORGColumn] = value;
                }
            }

            public int INV_ENABLED {
                get {
                    try {
                        return ((int)(this[this.tableNAKL_DEFAULTS.INV_ENABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INV_ENABLED\' в таблице \'NAKL_DEFAULTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNAKL_DEFAULTS.INV_ENABLEDColumn] = value;
                }
            }

            public string INV_INN {
                get {
                    try {
                        return ((string)(this[this.tableNAKL_DEFAULTS.INV_INNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INV_INN\' в таблице \'NAKL_DEFAULTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNAKL_DEFAULTS.INV_INNColumn] = value;
                }
            }

            public int INV_USE_SIGNER_CHECK {
                get {
                    try {
                        return ((int)(this[this.tableNAKL_DEFAULTS.INV_USE_SIGNER_CHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INV_USE_SIGNER_CHECK\' в таблице \'NAKL_DEFAULTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNAKL_DEFAULTS.INV_USE_SIGNER_CHECKColumn] = value;
                }
            }

            public int ONIMPORT {
                get {
                    try {
                        return ((int)(this[this.tableNAKL_DEFAULTS.ONIMPORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ONIMPORT\' в таблице \'NAKL_DEFAULTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNAKL_DEFAULTS.ONIMPORTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADD2_ENABLEDNull() {
                return this.IsNull(this.tableNAKL_DEFAULTS.ADD2_ENABLEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADD2_ENABLEDNull() {
                this[this.tableNAKL_DEFAULTS.ADD2_ENABLEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADD2_INNNull() {
                return this.IsNull(this.tableNAKL_DEFAULTS.ADD2_INNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADD2_INNNull() {
                this[this.tableNAKL_DEFAULTS.ADD2_INNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADD2_USE_SIGNER_CHECKNull() {
                return this.IsNull(this.tableNAKL_DEFAULTS.ADD2_USE_SIGNER_CHECKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADD2_USE_SIGNER_CHECKNull() {
                this[this.tableNAKL_DEFAULTS.ADD2_USE_SIGNER_CHECKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableNAKL_DEFAULTS.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableNAKL_DEFAULTS.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINV_ENABLEDNull() {
                return this.IsNull(this.tableNAKL_DEFAULTS.INV_ENABLEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINV_ENABLEDNull() {
                this[this.tableNAKL_DEFAULTS.INV_ENABLEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINV_INNNull() {
                return this.IsNull(this.tableNAKL_DEFAULTS.INV_INNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINV_INNNull() {
                this[this.tableNAKL_DEFAULTS.INV_INNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINV_USE_SIGNER_CHECKNull() {
                return this.IsNull(this.tableNAKL_DEFAULTS.INV_USE_SIGNER_CHECKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINV_USE_SIGNER_CHECKNull() {
                this[this.tableNAKL_DEFAULTS.INV_USE_SIGNER_CHECKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsONIMPORTNull() {
                return this.IsNull(this.tableNAKL_DEFAULTS.ONIMPORTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetONIMPORTNull() {
                this[this.tableNAKL_DEFAULTS.ONIMPORTColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class NaklAdditionRow : global::System.Data.DataRow {

            private NaklAdditionDataTable tableNaklAddition;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal NaklAdditionRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableNaklAddition = ((NaklAdditionDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class NaklRstRow : global::System.Data.DataRow {

            private NaklRstDataTable tableNaklRst;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal NaklRstRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableNaklRst = ((NaklRstDataTable)(this.Table));
            }

            public int SENDSTT {
                get {
                    try {
                        return ((int)(this[this.tableNaklRst.SENDSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTT\' в таблице \'NaklRst\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNaklRst.SENDSTTColumn] = value;
                }
            }

            public int STATUS {
                get {
                    try {
                        return ((int)(this[this.tableNaklRst.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'NaklRst\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNaklRst.STATUSColumn] = value;
                }
            }

            public string StatusName {
                get {
                    try {
                        return ((string)(this[this.tableNaklRst.StatusNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'StatusName\' в таблице \'NaklRst\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNaklRst.StatusNameColumn] = value;
                }
            }

            public int STTCODE {
                get {
                    try {
                        return ((int)(this[this.tableNaklRst.STTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STTCODE\' в таблице \'NaklRst\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNaklRst.STTCODEColumn] = value;
                }
            }

            public int STTDPACODE {
                get {
                    try {
                        return ((int)(this[this.tableNaklRst.STTDPACODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STTDPACODE\' в таблице \'NaklRst\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableNaklRst.STTDPACODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNull() {
                return this.IsNull(this.tableNaklRst.SENDSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNull() {
                this[this.tableNaklRst.SENDSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableNaklRst.STATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSNull() {
                this[this.tableNaklRst.STATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsStatusNameNull() {
                return this.IsNull(this.tableNaklRst.StatusNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetStatusNameNull() {
                this[this.tableNaklRst.StatusNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTTCODENull() {
                return this.IsNull(this.tableNaklRst.STTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTTCODENull() {
                this[this.tableNaklRst.STTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTTDPACODENull() {
                return this.IsNull(this.tableNaklRst.STTDPACODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTTDPACODENull() {
                this[this.tableNaklRst.STTDPACODEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class NAKLRSTCNTRow : global::System.Data.DataRow {

            private NAKLRSTCNTDataTable tableNAKLRSTCNT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal NAKLRSTCNTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableNAKLRSTCNT = ((NAKLRSTCNTDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class FJ1201501_MAINRowChangeEvent : global::System.EventArgs {

            private FJ1201501_MAINRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_MAINRowChangeEvent(FJ1201501_MAINRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FJ1201501_MAINRow Row {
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
        public class FJ1201501_TAB1RowChangeEvent : global::System.EventArgs {

            private FJ1201501_TAB1Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_TAB1RowChangeEvent(FJ1201501_TAB1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FJ1201501_TAB1Row Row {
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
        public class FJ1201501_TAB2RowChangeEvent : global::System.EventArgs {

            private FJ1201501_TAB2Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public FJ1201501_TAB2RowChangeEvent(FJ1201501_TAB2Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FJ1201501_TAB2Row Row {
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
        public class NAKL_DEFAULTSRowChangeEvent : global::System.EventArgs {

            private NAKL_DEFAULTSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NAKL_DEFAULTSRowChangeEvent(NAKL_DEFAULTSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public NAKL_DEFAULTSRow Row {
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
        public class NaklAdditionRowChangeEvent : global::System.EventArgs {

            private NaklAdditionRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NaklAdditionRowChangeEvent(NaklAdditionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public NaklAdditionRow Row {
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
        public class NaklRstRowChangeEvent : global::System.EventArgs {

            private NaklRstRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NaklRstRowChangeEvent(NaklRstRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public NaklRstRow Row {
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
        public class NAKLRSTCNTRowChangeEvent : global::System.EventArgs {

            private NAKLRSTCNTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public NAKLRSTCNTRowChangeEvent(NAKLRSTCNTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public NAKLRSTCNTRow Row {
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
