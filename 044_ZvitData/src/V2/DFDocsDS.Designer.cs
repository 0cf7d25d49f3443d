namespace ZvitData.V2 {
    partial class DFDocsDS {
        public partial class GALSARIXDataTable : global::System.Data.TypedTableBase<GALSARIXRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnSENDSTT = base.Columns["SENDSTT"];
                this.columnDOCDATE = base.Columns["DOCDATE"];
                this.columnDOCNUM = base.Columns["DOCNUM"];
                this.columnDOCSUM = base.Columns["DOCSUM"];
                this.columnPEDRPOU = base.Columns["PEDRPOU"];
                this.columnPNAME = base.Columns["PNAME"];
                this.columnDOCNAME = base.Columns["DOCNAME"];
                this.columnSENDSTTNAME = base.Columns["SENDSTTNAME"];
                this.columnXCHGCODE = base.Columns["XCHGCODE"];
                this.columnISCARD = base.Columns["ISCARD"];
                this.columnCRTDATE = base.Columns["CRTDATE"];
                this.columnLASTOPERDATE = base.Columns["LASTOPERDATE"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnROUTENAME = base.Columns["ROUTENAME"];
                this.columnSTATUS = base.Columns["STATUS"];
                this.columnSENDPERSON = base.Columns["SENDPERSON"];
                this.columnSENDDPA = base.Columns["SENDDPA"];
                this.columnINTRASH = base.Columns["INTRASH"];
                this.columnERR = base.Columns["ERR"];
                this.columnXCHGNAME = base.Columns["XCHGNAME"];
                this.columnHASUREAD = base.Columns["HASUREAD"];
                this.columnDPARNN = base.Columns["DPARNN"];
                this.columnDPADATE = base.Columns["DPADATE"];
                this.columnSUMPDV = base.Columns["SUMPDV"];
                this.columnSUMWITHOUTPDV = base.Columns["SUMWITHOUTPDV"];
                this.columnOSSKL = base.Columns["OSSKL"];
                this.columnUKTZED = base.Columns["UKTZED"];
                this.columnNDOG = base.Columns["NDOG"];
                this.columnINTRASHDATE = base.Columns["INTRASHDATE"];
                this.columnCHARCODE = base.Columns["CHARCODE"];
                this.columnRISTT = base.Columns["RISTT"];
                this.columnEFORM = base.Columns["EFORM"];
                this.columnGRPID = base.Columns["GRPID"];
                this.columnREADONLYTMPL = base.Columns["READONLYTMPL"];
                this.columnCORRRSN = base.Columns["CORRRSN"];
                this.columnNNCORRDATE = base.Columns["NNCORRDATE"];
                this.columnNNCORRNUM = base.Columns["NNCORRNUM"];
                this.columnISARCHIVE = base.Columns["ISARCHIVE"];
                this.columnPDEPT = base.Columns["PDEPT"];
                this.columnPINDTAXNUM = base.Columns["PINDTAXNUM"];
                this.columnUNAME = base.Columns["UNAME"];
                this.columnCORRCMPL = base.Columns["CORRCMPL"];
                this.columnRJRSN = base.Columns["RJRSN"];
                this.columnEXPDATE = base.Columns["EXPDATE"];
                this.columnSIGNERNAME = base.Columns["SIGNERNAME"];
                this.columnSNDNAME = base.Columns["SNDNAME"];
                this.columnSENDER = base.Columns["SENDER"];
                this.columnMAX_REGDATE = base.Columns["MAX_REGDATE"];
                this.columnDELAY_REGDATE = base.Columns["DELAY_REGDATE"];
                this.columnHASGOVQRY = base.Columns["HASGOVQRY"];
                this.columnPDVSTT = base.Columns["PDVSTT"];
                this.columnCHECKCONTR = base.Columns["CHECKCONTR"];
                this.columnPROCSPEC = base.Columns["PROCSPEC"];
                this.columnBNUM = base.Columns["BNUM"];
                this.columnBDATE = base.Columns["BDATE"];
                this.columnROUTEEND = base.Columns["ROUTEEND"];
                this.columnCHECKRVS = base.Columns["CHECKRVS"];
                this.columnKVTSTT = base.Columns["KVTSTT"];
                this.columnTYPENAME = base.Columns["TYPENAME"];
                this.columnINREGLIM = base.Columns["INREGLIM"];
                this.columnDOCID = base.Columns["DOCID"];
                this.columnREASONTP = base.Columns["REASONTP"];
                this.columnNEXTSTT = base.Columns["NEXTSTT"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnEDRPOU = base.Columns["EDRPOU"];
                this.columnDEPT = base.Columns["DEPT"];
                this.columnDEPTNAME = base.Columns["DEPTNAME"];
                this.columnPKRED = base.Columns["PKRED"];
                this.columnPZOB = base.Columns["PZOB"];
                this.columnRNNPER = base.Columns["RNNPER"];
                this.columnNOTATION = base.Columns["NOTATION"];
                this.columnDPAREGTM = base.Columns["DPAREGTM"];
                this.columnDOGDATE = base.Columns["DOGDATE"];
                this.columnDOGTYPE = base.Columns["DOGTYPE"];
                this.columnHASLINKED_DISP = base.Columns["HASLINKED_DISP"];
                this.columnGOVQRYDISP = base.Columns["GOVQRYDISP"];
                this.columnARCHIVE = base.Columns["ARCHIVE"];
                this.columnSENDER_VISIBLE = base.Columns["SENDER_VISIBLE"];
                this.columnSUM_20PERECENT = base.Columns["SUM_20PERECENT"];
                this.columnSUM_14PERECENT = base.Columns["SUM_14PERECENT"];
                this.columnSUM_7PERECENT = base.Columns["SUM_7PERECENT"];
                this.columnSUM_CODE901 = base.Columns["SUM_CODE901"];
                this.columnSUM_CODE902 = base.Columns["SUM_CODE902"];
                this.columnSUM_CODE903 = base.Columns["SUM_CODE903"];
                this.columnPDV_14PERECENT = base.Columns["PDV_14PERECENT"];
                this.columnPDV_7PERECENT = base.Columns["PDV_7PERECENT"];
                this.columnPDV_20PERECENT = base.Columns["PDV_20PERECENT"];
                this.columnFCODE = base.Columns["FCODE"];
                this.columnWARRANT = base.Columns["WARRANT"];
                this.columnTTNNUM = base.Columns["TTNNUM"];
                this.columnSDEPT = base.Columns["SDEPT"];
                this.columnSERVICECODE = base.Columns["SERVICECODE"];
                this.columnGUID = base.Columns["GUID"];
                this.columnOWNEREDRPOU = base.Columns["OWNEREDRPOU"];
                this.columnBDEPT = base.Columns["BDEPT"];
                this.columnHASATTACH = base.Columns["HASATTACH"];
                this.columnFINE_ACC = base.Columns["FINE_ACC"];
                this.columnSMKOR_N1 = base.Columns["SMKOR_N1"];
                this.columnSMKOR_DATE = base.Columns["SMKOR_DATE"];
                this.columnHBTAG_CODE = base.Columns["HBTAG_CODE"];
                this.columnHBTAG_NAME = base.Columns["HBTAG_NAME"];
                this.columnSIGNNUM = base.Columns["SIGNNUM"];
                this.columnSTORAGE_NUM = base.Columns["STORAGE_NUM"];
                this.columnSTORAGE_NAME = base.Columns["STORAGE_NAME"];
                this.columnSIDESIGN = base.Columns["SIDESIGN"];
                this.columnPN_SIGNE = base.Columns["PN_SIGNE"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnSENDSTT = new global::System.Data.DataColumn("SENDSTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTT);
                this.columnDOCDATE = new global::System.Data.DataColumn("DOCDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCDATE);
                this.columnDOCNUM = new global::System.Data.DataColumn("DOCNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNUM);
                this.columnDOCSUM = new global::System.Data.DataColumn("DOCSUM", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCSUM);
                this.columnPEDRPOU = new global::System.Data.DataColumn("PEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPEDRPOU);
                this.columnPNAME = new global::System.Data.DataColumn("PNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPNAME);
                this.columnDOCNAME = new global::System.Data.DataColumn("DOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCNAME);
                this.columnSENDSTTNAME = new global::System.Data.DataColumn("SENDSTTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDSTTNAME);
                this.columnXCHGCODE = new global::System.Data.DataColumn("XCHGCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXCHGCODE);
                this.columnISCARD = new global::System.Data.DataColumn("ISCARD", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISCARD);
                this.columnCRTDATE = new global::System.Data.DataColumn("CRTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCRTDATE);
                this.columnLASTOPERDATE = new global::System.Data.DataColumn("LASTOPERDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLASTOPERDATE);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnROUTENAME = new global::System.Data.DataColumn("ROUTENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTENAME);
                this.columnSTATUS = new global::System.Data.DataColumn("STATUS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATUS);
                this.columnSENDPERSON = new global::System.Data.DataColumn("SENDPERSON", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDPERSON);
                this.columnSENDDPA = new global::System.Data.DataColumn("SENDDPA", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDDPA);
                this.columnINTRASH = new global::System.Data.DataColumn("INTRASH", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINTRASH);
                this.columnERR = new global::System.Data.DataColumn("ERR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnERR);
                this.columnXCHGNAME = new global::System.Data.DataColumn("XCHGNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXCHGNAME);
                this.columnHASUREAD = new global::System.Data.DataColumn("HASUREAD", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHASUREAD);
                this.columnDPARNN = new global::System.Data.DataColumn("DPARNN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDPARNN);
                this.columnDPADATE = new global::System.Data.DataColumn("DPADATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDPADATE);
                this.columnSUMPDV = new global::System.Data.DataColumn("SUMPDV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMPDV);
                this.columnSUMWITHOUTPDV = new global::System.Data.DataColumn("SUMWITHOUTPDV", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUMWITHOUTPDV);
                this.columnOSSKL = new global::System.Data.DataColumn("OSSKL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOSSKL);
                this.columnUKTZED = new global::System.Data.DataColumn("UKTZED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUKTZED);
                this.columnNDOG = new global::System.Data.DataColumn("NDOG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNDOG);
                this.columnINTRASHDATE = new global::System.Data.DataColumn("INTRASHDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINTRASHDATE);
                this.columnCHARCODE = new global::System.Data.DataColumn("CHARCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHARCODE);
                this.columnRISTT = new global::System.Data.DataColumn("RISTT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRISTT);
                this.columnEFORM = new global::System.Data.DataColumn("EFORM", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEFORM);
                this.columnGRPID = new global::System.Data.DataColumn("GRPID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGRPID);
                this.columnREADONLYTMPL = new global::System.Data.DataColumn("READONLYTMPL", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREADONLYTMPL);
                this.columnCORRRSN = new global::System.Data.DataColumn("CORRRSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCORRRSN);
                this.columnNNCORRDATE = new global::System.Data.DataColumn("NNCORRDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNNCORRDATE);
                this.columnNNCORRNUM = new global::System.Data.DataColumn("NNCORRNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNNCORRNUM);
                this.columnISARCHIVE = new global::System.Data.DataColumn("ISARCHIVE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISARCHIVE);
                this.columnPDEPT = new global::System.Data.DataColumn("PDEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDEPT);
                this.columnPINDTAXNUM = new global::System.Data.DataColumn("PINDTAXNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPINDTAXNUM);
                this.columnUNAME = new global::System.Data.DataColumn("UNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUNAME);
                this.columnCORRCMPL = new global::System.Data.DataColumn("CORRCMPL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCORRCMPL);
                this.columnRJRSN = new global::System.Data.DataColumn("RJRSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRJRSN);
                this.columnEXPDATE = new global::System.Data.DataColumn("EXPDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXPDATE);
                this.columnSIGNERNAME = new global::System.Data.DataColumn("SIGNERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNERNAME);
                this.columnSNDNAME = new global::System.Data.DataColumn("SNDNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSNDNAME);
                this.columnSENDER = new global::System.Data.DataColumn("SENDER", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDER);
                this.columnMAX_REGDATE = new global::System.Data.DataColumn("MAX_REGDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAX_REGDATE);
                this.columnDELAY_REGDATE = new global::System.Data.DataColumn("DELAY_REGDATE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDELAY_REGDATE);
                this.columnHASGOVQRY = new global::System.Data.DataColumn("HASGOVQRY", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHASGOVQRY);
                this.columnPDVSTT = new global::System.Data.DataColumn("PDVSTT", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDVSTT);
                this.columnCHECKCONTR = new global::System.Data.DataColumn("CHECKCONTR", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECKCONTR);
                this.columnPROCSPEC = new global::System.Data.DataColumn("PROCSPEC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPROCSPEC);
                this.columnBNUM = new global::System.Data.DataColumn("BNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBNUM);
                this.columnBDATE = new global::System.Data.DataColumn("BDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBDATE);
                this.columnROUTEEND = new global::System.Data.DataColumn("ROUTEEND", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTEEND);
                this.columnCHECKRVS = new global::System.Data.DataColumn("CHECKRVS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHECKRVS);
                this.columnKVTSTT = new global::System.Data.DataColumn("KVTSTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKVTSTT);
                this.columnTYPENAME = new global::System.Data.DataColumn("TYPENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTYPENAME);
                this.columnINREGLIM = new global::System.Data.DataColumn("INREGLIM", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnINREGLIM);
                this.columnDOCID = new global::System.Data.DataColumn("DOCID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOCID);
                this.columnREASONTP = new global::System.Data.DataColumn("REASONTP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREASONTP);
                this.columnNEXTSTT = new global::System.Data.DataColumn("NEXTSTT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNEXTSTT);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnEDRPOU = new global::System.Data.DataColumn("EDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDRPOU);
                this.columnDEPT = new global::System.Data.DataColumn("DEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPT);
                this.columnDEPTNAME = new global::System.Data.DataColumn("DEPTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPTNAME);
                this.columnPKRED = new global::System.Data.DataColumn("PKRED", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPKRED);
                this.columnPZOB = new global::System.Data.DataColumn("PZOB", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPZOB);
                this.columnRNNPER = new global::System.Data.DataColumn("RNNPER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRNNPER);
                this.columnNOTATION = new global::System.Data.DataColumn("NOTATION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNOTATION);
                this.columnDPAREGTM = new global::System.Data.DataColumn("DPAREGTM", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDPAREGTM);
                this.columnDOGDATE = new global::System.Data.DataColumn("DOGDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOGDATE);
                this.columnDOGTYPE = new global::System.Data.DataColumn("DOGTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOGTYPE);
                this.columnHASLINKED_DISP = new global::System.Data.DataColumn("HASLINKED_DISP", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHASLINKED_DISP);
                this.columnGOVQRYDISP = new global::System.Data.DataColumn("GOVQRYDISP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGOVQRYDISP);
                this.columnARCHIVE = new global::System.Data.DataColumn("ARCHIVE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnARCHIVE);
                this.columnSENDER_VISIBLE = new global::System.Data.DataColumn("SENDER_VISIBLE", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSENDER_VISIBLE);
                this.columnSUM_20PERECENT = new global::System.Data.DataColumn("SUM_20PERECENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUM_20PERECENT);
                this.columnSUM_14PERECENT = new global::System.Data.DataColumn("SUM_14PERECENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUM_14PERECENT);
                this.columnSUM_7PERECENT = new global::System.Data.DataColumn("SUM_7PERECENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUM_7PERECENT);
                this.columnSUM_CODE901 = new global::System.Data.DataColumn("SUM_CODE901", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUM_CODE901);
                this.columnSUM_CODE902 = new global::System.Data.DataColumn("SUM_CODE902", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUM_CODE902);
                this.columnSUM_CODE903 = new global::System.Data.DataColumn("SUM_CODE903", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUM_CODE903);
                this.columnPDV_14PERECENT = new global::System.Data.DataColumn("PDV_14PERECENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDV_14PERECENT);
                this.columnPDV_7PERECENT = new global::System.Data.DataColumn("PDV_7PERECENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDV_7PERECENT);
                this.columnPDV_20PERECENT = new global::System.Data.DataColumn("PDV_20PERECENT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDV_20PERECENT);
                this.columnFCODE = new global::System.Data.DataColumn("FCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFCODE);
                this.columnWARRANT = new global::System.Data.DataColumn("WARRANT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWARRANT);
                this.columnTTNNUM = new global::System.Data.DataColumn("TTNNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTTNNUM);
                this.columnSDEPT = new global::System.Data.DataColumn("SDEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDEPT);
                this.columnSERVICECODE = new global::System.Data.DataColumn("SERVICECODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERVICECODE);
                this.columnGUID = new global::System.Data.DataColumn("GUID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGUID);
                this.columnOWNEREDRPOU = new global::System.Data.DataColumn("OWNEREDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOWNEREDRPOU);
                this.columnBDEPT = new global::System.Data.DataColumn("BDEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBDEPT);
                this.columnHASATTACH = new global::System.Data.DataColumn("HASATTACH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHASATTACH);
                this.columnFINE_ACC = new global::System.Data.DataColumn("FINE_ACC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFINE_ACC);
                this.columnSMKOR_N1 = new global::System.Data.DataColumn("SMKOR_N1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMKOR_N1);
                this.columnSMKOR_DATE = new global::System.Data.DataColumn("SMKOR_DATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSMKOR_DATE);
                this.columnHBTAG_CODE = new global::System.Data.DataColumn("HBTAG_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHBTAG_CODE);
                this.columnHBTAG_NAME = new global::System.Data.DataColumn("HBTAG_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHBTAG_NAME);
                this.columnSIGNNUM = new global::System.Data.DataColumn("SIGNNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIGNNUM);
                this.columnSTORAGE_NUM = new global::System.Data.DataColumn("STORAGE_NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTORAGE_NUM);
                this.columnSTORAGE_NAME = new global::System.Data.DataColumn("STORAGE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTORAGE_NAME);
                this.columnSIDESIGN = new global::System.Data.DataColumn("SIDESIGN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIDESIGN);
                this.columnPN_SIGNE = new global::System.Data.DataColumn("PN_SIGNE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPN_SIGNE);
                this.columnDOCDATE.Caption = "Дата";
                this.columnDOCNUM.Caption = "Номер";
                this.columnDOCSUM.Caption = "Сума";
                this.columnPEDRPOU.Caption = "Код";
                this.columnPNAME.Caption = "Найменування";
                this.columnDOCNAME.Caption = "Найменування";
                this.columnSENDSTTNAME.Caption = "Стан";
                this.columnNDOG.MaxLength = 100;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public GALSARIXRow NewGALSARIXRow() {
                return ((GALSARIXRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GALSARIXRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(GALSARIXRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.GALSARIXRowChanged != null)) {
                    this.GALSARIXRowChanged(this, new GALSARIXRowChangeEvent(((GALSARIXRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.GALSARIXRowChanging != null)) {
                    this.GALSARIXRowChanging(this, new GALSARIXRowChangeEvent(((GALSARIXRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.GALSARIXRowDeleted != null)) {
                    this.GALSARIXRowDeleted(this, new GALSARIXRowChangeEvent(((GALSARIXRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.GALSARIXRowDeleting != null)) {
                    this.GALSARIXRowDeleting(this, new GALSARIXRowChangeEvent(((GALSARIXRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "18.0.0.0")]
            public void RemoveGALSARIXRow(GALSARIXRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
