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
                this.columnCARDCODE = new global::System.Data.DataColumn("CARDCODE", typeof(decimal), null, global::System.Data.MappingType.Element);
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
