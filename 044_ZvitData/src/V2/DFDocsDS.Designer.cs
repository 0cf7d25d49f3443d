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
                this.columnPTNEDRPOU = base.Columns["PTNEDRPOU"];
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
                this.columnPTNEDRPOU = new global::System.Data.DataColumn("PTNEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTNEDRPOU);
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

namespace ZvitData.V2 {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DFDocsDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DFDocsDS : global::System.Data.DataSet {

        private GALSARIXDataTable tableGALSARIX;

        private CMPLRSTDataTable tableCMPLRST;

        private MONOPERSDataTable tableMONOPERS;

        private PTNOPERSDataTable tablePTNOPERS;

        private REPCOUNTSDataTable tableREPCOUNTS;

        private RSTCOUNTDataTable tableRSTCOUNT;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DFDocsDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected DFDocsDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public GALSARIXDataTable GALSARIX {
            get {
                return this.tableGALSARIX;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CMPLRSTDataTable CMPLRST {
            get {
                return this.tableCMPLRST;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MONOPERSDataTable MONOPERS {
            get {
                return this.tableMONOPERS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PTNOPERSDataTable PTNOPERS {
            get {
                return this.tablePTNOPERS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public REPCOUNTSDataTable REPCOUNTS {
            get {
                return this.tableREPCOUNTS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RSTCOUNTDataTable RSTCOUNT {
            get {
                return this.tableRSTCOUNT;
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
            DFDocsDS cln = ((DFDocsDS)(base.Clone()));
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
            if ((ds.Tables["GALSARIX"] != null)) {
                base.Tables.Add(new GALSARIXDataTable(ds.Tables["GALSARIX"]));
            }
            if ((ds.Tables["CMPLRST"] != null)) {
                base.Tables.Add(new CMPLRSTDataTable(ds.Tables["CMPLRST"]));
            }
            if ((ds.Tables["MONOPERS"] != null)) {
                base.Tables.Add(new MONOPERSDataTable(ds.Tables["MONOPERS"]));
            }
            if ((ds.Tables["PTNOPERS"] != null)) {
                base.Tables.Add(new PTNOPERSDataTable(ds.Tables["PTNOPERS"]));
            }
            if ((ds.Tables["REPCOUNTS"] != null)) {
                base.Tables.Add(new REPCOUNTSDataTable(ds.Tables["REPCOUNTS"]));
            }
            if ((ds.Tables["RSTCOUNT"] != null)) {
                base.Tables.Add(new RSTCOUNTDataTable(ds.Tables["RSTCOUNT"]));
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
            this.tableGALSARIX = ((GALSARIXDataTable)(base.Tables["GALSARIX"]));
            if ((initTable == true)) {
                if ((this.tableGALSARIX != null)) {
                    this.tableGALSARIX.InitVars();
                }
            }
            this.tableCMPLRST = ((CMPLRSTDataTable)(base.Tables["CMPLRST"]));
            if ((initTable == true)) {
                if ((this.tableCMPLRST != null)) {
                    this.tableCMPLRST.InitVars();
                }
            }
            this.tableMONOPERS = ((MONOPERSDataTable)(base.Tables["MONOPERS"]));
            if ((initTable == true)) {
                if ((this.tableMONOPERS != null)) {
                    this.tableMONOPERS.InitVars();
                }
            }
            this.tablePTNOPERS = ((PTNOPERSDataTable)(base.Tables["PTNOPERS"]));
            if ((initTable == true)) {
                if ((this.tablePTNOPERS != null)) {
                    this.tablePTNOPERS.InitVars();
                }
            }
            this.tableREPCOUNTS = ((REPCOUNTSDataTable)(base.Tables["REPCOUNTS"]));
            if ((initTable == true)) {
                if ((this.tableREPCOUNTS != null)) {
                    this.tableREPCOUNTS.InitVars();
                }
            }
            this.tableRSTCOUNT = ((RSTCOUNTDataTable)(base.Tables["RSTCOUNT"]));
            if ((initTable == true)) {
                if ((this.tableRSTCOUNT != null)) {
                    this.tableRSTCOUNT.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DFDocsDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DFDocsDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableGALSARIX = new GALSARIXDataTable();
            base.Tables.Add(this.tableGALSARIX);
            this.tableCMPLRST = new CMPLRSTDataTable();
            base.Tables.Add(this.tableCMPLRST);
            this.tableMONOPERS = new MONOPERSDataTable();
            base.Tables.Add(this.tableMONOPERS);
            this.tablePTNOPERS = new PTNOPERSDataTable();
            base.Tables.Add(this.tablePTNOPERS);
            this.tableREPCOUNTS = new REPCOUNTSDataTable();
            base.Tables.Add(this.tableREPCOUNTS);
            this.tableRSTCOUNT = new RSTCOUNTDataTable();
            base.Tables.Add(this.tableRSTCOUNT);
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
            DFDocsDS ds = new DFDocsDS();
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

        public delegate void GALSARIXRowChangeEventHandler(object sender, GALSARIXRowChangeEvent e);

        public delegate void CMPLRSTRowChangeEventHandler(object sender, CMPLRSTRowChangeEvent e);

        public delegate void MONOPERSRowChangeEventHandler(object sender, MONOPERSRowChangeEvent e);

        public delegate void PTNOPERSRowChangeEventHandler(object sender, PTNOPERSRowChangeEvent e);

        public delegate void REPCOUNTSRowChangeEventHandler(object sender, REPCOUNTSRowChangeEvent e);

        public delegate void RSTCOUNTRowChangeEventHandler(object sender, RSTCOUNTRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class GALSARIXDataTable : global::System.Data.TypedTableBase<GALSARIXRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnSDOCTYPE;

            private global::System.Data.DataColumn columnSENDSTT;

            private global::System.Data.DataColumn columnDOCDATE;

            private global::System.Data.DataColumn columnDOCNUM;

            private global::System.Data.DataColumn columnDOCSUM;

            private global::System.Data.DataColumn columnPEDRPOU;

            private global::System.Data.DataColumn columnPNAME;

            private global::System.Data.DataColumn columnDOCNAME;

            private global::System.Data.DataColumn columnSENDSTTNAME;

            private global::System.Data.DataColumn columnXCHGCODE;

            private global::System.Data.DataColumn columnISCARD;

            private global::System.Data.DataColumn columnCRTDATE;

            private global::System.Data.DataColumn columnLASTOPERDATE;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnROUTENAME;

            private global::System.Data.DataColumn columnSTATUS;

            private global::System.Data.DataColumn columnSENDPERSON;

            private global::System.Data.DataColumn columnSENDDPA;

            private global::System.Data.DataColumn columnINTRASH;

            private global::System.Data.DataColumn columnERR;

            private global::System.Data.DataColumn columnXCHGNAME;

            private global::System.Data.DataColumn columnHASUREAD;

            private global::System.Data.DataColumn columnDPARNN;

            private global::System.Data.DataColumn columnDPADATE;

            private global::System.Data.DataColumn columnSUMPDV;

            private global::System.Data.DataColumn columnSUMWITHOUTPDV;

            private global::System.Data.DataColumn columnOSSKL;

            private global::System.Data.DataColumn columnUKTZED;

            private global::System.Data.DataColumn columnNDOG;

            private global::System.Data.DataColumn columnINTRASHDATE;

            private global::System.Data.DataColumn columnCHARCODE;

            private global::System.Data.DataColumn columnRISTT;

            private global::System.Data.DataColumn columnEFORM;

            private global::System.Data.DataColumn columnGRPID;

            private global::System.Data.DataColumn columnREADONLYTMPL;

            private global::System.Data.DataColumn columnCORRRSN;

            private global::System.Data.DataColumn columnNNCORRDATE;

            private global::System.Data.DataColumn columnNNCORRNUM;

            private global::System.Data.DataColumn columnISARCHIVE;

            private global::System.Data.DataColumn columnPDEPT;

            private global::System.Data.DataColumn columnPINDTAXNUM;

            private global::System.Data.DataColumn columnUNAME;

            private global::System.Data.DataColumn columnCORRCMPL;

            private global::System.Data.DataColumn columnRJRSN;

            private global::System.Data.DataColumn columnEXPDATE;

            private global::System.Data.DataColumn columnSIGNERNAME;

            private global::System.Data.DataColumn columnSNDNAME;

            private global::System.Data.DataColumn columnSENDER;

            private global::System.Data.DataColumn columnMAX_REGDATE;

            private global::System.Data.DataColumn columnDELAY_REGDATE;

            private global::System.Data.DataColumn columnHASGOVQRY;

            private global::System.Data.DataColumn columnPDVSTT;

            private global::System.Data.DataColumn columnCHECKCONTR;

            private global::System.Data.DataColumn columnPROCSPEC;

            private global::System.Data.DataColumn columnBNUM;

            private global::System.Data.DataColumn columnBDATE;

            private global::System.Data.DataColumn columnROUTEEND;

            private global::System.Data.DataColumn columnCHECKRVS;

            private global::System.Data.DataColumn columnKVTSTT;

            private global::System.Data.DataColumn columnTYPENAME;

            private global::System.Data.DataColumn columnINREGLIM;

            private global::System.Data.DataColumn columnDOCID;

            private global::System.Data.DataColumn columnREASONTP;

            private global::System.Data.DataColumn columnNEXTSTT;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnEDRPOU;

            private global::System.Data.DataColumn columnDEPT;

            private global::System.Data.DataColumn columnDEPTNAME;

            private global::System.Data.DataColumn columnPKRED;

            private global::System.Data.DataColumn columnPZOB;

            private global::System.Data.DataColumn columnRNNPER;

            private global::System.Data.DataColumn columnNOTATION;

            private global::System.Data.DataColumn columnDPAREGTM;

            private global::System.Data.DataColumn columnDOGDATE;

            private global::System.Data.DataColumn columnDOGTYPE;

            private global::System.Data.DataColumn columnHASLINKED_DISP;

            private global::System.Data.DataColumn columnGOVQRYDISP;

            private global::System.Data.DataColumn columnARCHIVE;

            private global::System.Data.DataColumn columnSENDER_VISIBLE;

            private global::System.Data.DataColumn columnSUM_20PERECENT;

            private global::System.Data.DataColumn columnSUM_14PERECENT;

            private global::System.Data.DataColumn columnSUM_7PERECENT;

            private global::System.Data.DataColumn columnSUM_CODE901;

            private global::System.Data.DataColumn columnSUM_CODE902;

            private global::System.Data.DataColumn columnSUM_CODE903;

            private global::System.Data.DataColumn columnPDV_14PERECENT;

            private global::System.Data.DataColumn columnPDV_7PERECENT;

            private global::System.Data.DataColumn columnPDV_20PERECENT;

            private global::System.Data.DataColumn columnFCODE;

            private global::System.Data.DataColumn columnWARRANT;

            private global::System.Data.DataColumn columnTTNNUM;

            private global::System.Data.DataColumn columnSDEPT;

            private global::System.Data.DataColumn columnSERVICECODE;

            private global::System.Data.DataColumn columnGUID;

            private global::System.Data.DataColumn columnOWNEREDRPOU;

            private global::System.Data.DataColumn columnBDEPT;

            private global::System.Data.DataColumn columnHASATTACH;

            private global::System.Data.DataColumn columnFINE_ACC;

            private global::System.Data.DataColumn columnSMKOR_N1;

            private global::System.Data.DataColumn columnSMKOR_DATE;

            private global::System.Data.DataColumn columnHBTAG_CODE;

            private global::System.Data.DataColumn columnHBTAG_NAME;

            private global::System.Data.DataColumn columnSIGNNUM;

            private global::System.Data.DataColumn columnSTORAGE_NUM;

            private global::System.Data.DataColumn columnSTORAGE_NAME;

            private global::System.Data.DataColumn columnSIDESIGN;

            private global::System.Data.DataColumn columnPN_SIGNE;

            private global::System.Data.DataColumn columnPTNEDRPOU;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GALSARIXDataTable() {
                this.TableName = "GALSARIX";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal GALSARIXDataTable(global::System.Data.DataTable table) {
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
            protected GALSARIXDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
                }
            }

            public global::System.Data.DataColumn SENDSTTColumn {
                get {
                    return this.columnSENDSTT;
                }
            }

            public global::System.Data.DataColumn DOCDATEColumn {
                get {
                    return this.columnDOCDATE;
                }
            }

            public global::System.Data.DataColumn DOCNUMColumn {
                get {
                    return this.columnDOCNUM;
                }
            }

            public global::System.Data.DataColumn DOCSUMColumn {
                get {
                    return this.columnDOCSUM;
                }
            }

            public global::System.Data.DataColumn PEDRPOUColumn {
                get {
                    return this.columnPEDRPOU;
                }
            }

            public global::System.Data.DataColumn PNAMEColumn {
                get {
                    return this.columnPNAME;
                }
            }

            public global::System.Data.DataColumn DOCNAMEColumn {
                get {
                    return this.columnDOCNAME;
                }
            }

            public global::System.Data.DataColumn SENDSTTNAMEColumn {
                get {
                    return this.columnSENDSTTNAME;
                }
            }

            public global::System.Data.DataColumn XCHGCODEColumn {
                get {
                    return this.columnXCHGCODE;
                }
            }

            public global::System.Data.DataColumn ISCARDColumn {
                get {
                    return this.columnISCARD;
                }
            }

            public global::System.Data.DataColumn CRTDATEColumn {
                get {
                    return this.columnCRTDATE;
                }
            }

            public global::System.Data.DataColumn LASTOPERDATEColumn {
                get {
                    return this.columnLASTOPERDATE;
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

            public global::System.Data.DataColumn STATUSColumn {
                get {
                    return this.columnSTATUS;
                }
            }

            public global::System.Data.DataColumn SENDPERSONColumn {
                get {
                    return this.columnSENDPERSON;
                }
            }

            public global::System.Data.DataColumn SENDDPAColumn {
                get {
                    return this.columnSENDDPA;
                }
            }

            public global::System.Data.DataColumn INTRASHColumn {
                get {
                    return this.columnINTRASH;
                }
            }

            public global::System.Data.DataColumn ERRColumn {
                get {
                    return this.columnERR;
                }
            }

            public global::System.Data.DataColumn XCHGNAMEColumn {
                get {
                    return this.columnXCHGNAME;
                }
            }

            public global::System.Data.DataColumn HASUREADColumn {
                get {
                    return this.columnHASUREAD;
                }
            }

            public global::System.Data.DataColumn DPARNNColumn {
                get {
                    return this.columnDPARNN;
                }
            }

            public global::System.Data.DataColumn DPADATEColumn {
                get {
                    return this.columnDPADATE;
                }
            }

            public global::System.Data.DataColumn SUMPDVColumn {
                get {
                    return this.columnSUMPDV;
                }
            }

            public global::System.Data.DataColumn SUMWITHOUTPDVColumn {
                get {
                    return this.columnSUMWITHOUTPDV;
                }
            }

            public global::System.Data.DataColumn OSSKLColumn {
                get {
                    return this.columnOSSKL;
                }
            }

            public global::System.Data.DataColumn UKTZEDColumn {
                get {
                    return this.columnUKTZED;
                }
            }

            public global::System.Data.DataColumn NDOGColumn {
                get {
                    return this.columnNDOG;
                }
            }

            public global::System.Data.DataColumn INTRASHDATEColumn {
                get {
                    return this.columnINTRASHDATE;
                }
            }

            public global::System.Data.DataColumn CHARCODEColumn {
                get {
                    return this.columnCHARCODE;
                }
            }

            public global::System.Data.DataColumn RISTTColumn {
                get {
                    return this.columnRISTT;
                }
            }

            public global::System.Data.DataColumn EFORMColumn {
                get {
                    return this.columnEFORM;
                }
            }

            public global::System.Data.DataColumn GRPIDColumn {
                get {
                    return this.columnGRPID;
                }
            }

            public global::System.Data.DataColumn READONLYTMPLColumn {
                get {
                    return this.columnREADONLYTMPL;
                }
            }

            public global::System.Data.DataColumn CORRRSNColumn {
                get {
                    return this.columnCORRRSN;
                }
            }

            public global::System.Data.DataColumn NNCORRDATEColumn {
                get {
                    return this.columnNNCORRDATE;
                }
            }

            public global::System.Data.DataColumn NNCORRNUMColumn {
                get {
                    return this.columnNNCORRNUM;
                }
            }

            public global::System.Data.DataColumn ISARCHIVEColumn {
                get {
                    return this.columnISARCHIVE;
                }
            }

            public global::System.Data.DataColumn PDEPTColumn {
                get {
                    return this.columnPDEPT;
                }
            }

            public global::System.Data.DataColumn PINDTAXNUMColumn {
                get {
                    return this.columnPINDTAXNUM;
                }
            }

            public global::System.Data.DataColumn UNAMEColumn {
                get {
                    return this.columnUNAME;
                }
            }

            public global::System.Data.DataColumn CORRCMPLColumn {
                get {
                    return this.columnCORRCMPL;
                }
            }

            public global::System.Data.DataColumn RJRSNColumn {
                get {
                    return this.columnRJRSN;
                }
            }

            public global::System.Data.DataColumn EXPDATEColumn {
                get {
                    return this.columnEXPDATE;
                }
            }

            public global::System.Data.DataColumn SIGNERNAMEColumn {
                get {
                    return this.columnSIGNERNAME;
                }
            }

            public global::System.Data.DataColumn SNDNAMEColumn {
                get {
                    return this.columnSNDNAME;
                }
            }

            public global::System.Data.DataColumn SENDERColumn {
                get {
                    return this.columnSENDER;
                }
            }

            public global::System.Data.DataColumn MAX_REGDATEColumn {
                get {
                    return this.columnMAX_REGDATE;
                }
            }

            public global::System.Data.DataColumn DELAY_REGDATEColumn {
                get {
                    return this.columnDELAY_REGDATE;
                }
            }

            public global::System.Data.DataColumn HASGOVQRYColumn {
                get {
                    return this.columnHASGOVQRY;
                }
            }

            public global::System.Data.DataColumn PDVSTTColumn {
                get {
                    return this.columnPDVSTT;
                }
            }

            public global::System.Data.DataColumn CHECKCONTRColumn {
                get {
                    return this.columnCHECKCONTR;
                }
            }

            public global::System.Data.DataColumn PROCSPECColumn {
                get {
                    return this.columnPROCSPEC;
                }
            }

            public global::System.Data.DataColumn BNUMColumn {
                get {
                    return this.columnBNUM;
                }
            }

            public global::System.Data.DataColumn BDATEColumn {
                get {
                    return this.columnBDATE;
                }
            }

            public global::System.Data.DataColumn ROUTEENDColumn {
                get {
                    return this.columnROUTEEND;
                }
            }

            public global::System.Data.DataColumn CHECKRVSColumn {
                get {
                    return this.columnCHECKRVS;
                }
            }

            public global::System.Data.DataColumn KVTSTTColumn {
                get {
                    return this.columnKVTSTT;
                }
            }

            public global::System.Data.DataColumn TYPENAMEColumn {
                get {
                    return this.columnTYPENAME;
                }
            }

            public global::System.Data.DataColumn INREGLIMColumn {
                get {
                    return this.columnINREGLIM;
                }
            }

            public global::System.Data.DataColumn DOCIDColumn {
                get {
                    return this.columnDOCID;
                }
            }

            public global::System.Data.DataColumn REASONTPColumn {
                get {
                    return this.columnREASONTP;
                }
            }

            public global::System.Data.DataColumn NEXTSTTColumn {
                get {
                    return this.columnNEXTSTT;
                }
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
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

            public global::System.Data.DataColumn DEPTNAMEColumn {
                get {
                    return this.columnDEPTNAME;
                }
            }

            public global::System.Data.DataColumn PKREDColumn {
                get {
                    return this.columnPKRED;
                }
            }

            public global::System.Data.DataColumn PZOBColumn {
                get {
                    return this.columnPZOB;
                }
            }

            public global::System.Data.DataColumn RNNPERColumn {
                get {
                    return this.columnRNNPER;
                }
            }

            public global::System.Data.DataColumn NOTATIONColumn {
                get {
                    return this.columnNOTATION;
                }
            }

            public global::System.Data.DataColumn DPAREGTMColumn {
                get {
                    return this.columnDPAREGTM;
                }
            }

            public global::System.Data.DataColumn DOGDATEColumn {
                get {
                    return this.columnDOGDATE;
                }
            }

            public global::System.Data.DataColumn DOGTYPEColumn {
                get {
                    return this.columnDOGTYPE;
                }
            }

            public global::System.Data.DataColumn HASLINKED_DISPColumn {
                get {
                    return this.columnHASLINKED_DISP;
                }
            }

            public global::System.Data.DataColumn GOVQRYDISPColumn {
                get {
                    return this.columnGOVQRYDISP;
                }
            }

            public global::System.Data.DataColumn ARCHIVEColumn {
                get {
                    return this.columnARCHIVE;
                }
            }

            public global::System.Data.DataColumn SENDER_VISIBLEColumn {
                get {
                    return this.columnSENDER_VISIBLE;
                }
            }

            public global::System.Data.DataColumn SUM_20PERECENTColumn {
                get {
                    return this.columnSUM_20PERECENT;
                }
            }

            public global::System.Data.DataColumn SUM_14PERECENTColumn {
                get {
                    return this.columnSUM_14PERECENT;
                }
            }

            public global::System.Data.DataColumn SUM_7PERECENTColumn {
                get {
                    return this.columnSUM_7PERECENT;
                }
            }

            public global::System.Data.DataColumn SUM_CODE901Column {
                get {
                    return this.columnSUM_CODE901;
                }
            }

            public global::System.Data.DataColumn SUM_CODE902Column {
                get {
                    return this.columnSUM_CODE902;
                }
            }

            public global::System.Data.DataColumn SUM_CODE903Column {
                get {
                    return this.columnSUM_CODE903;
                }
            }

            public global::System.Data.DataColumn PDV_14PERECENTColumn {
                get {
                    return this.columnPDV_14PERECENT;
                }
            }

            public global::System.Data.DataColumn PDV_7PERECENTColumn {
                get {
                    return this.columnPDV_7PERECENT;
                }
            }

            public global::System.Data.DataColumn PDV_20PERECENTColumn {
                get {
                    return this.columnPDV_20PERECENT;
                }
            }

            public global::System.Data.DataColumn FCODEColumn {
                get {
                    return this.columnFCODE;
                }
            }

            public global::System.Data.DataColumn WARRANTColumn {
                get {
                    return this.columnWARRANT;
                }
            }

            public global::System.Data.DataColumn TTNNUMColumn {
                get {
                    return this.columnTTNNUM;
                }
            }

            public global::System.Data.DataColumn SDEPTColumn {
                get {
                    return this.columnSDEPT;
                }
            }

            public global::System.Data.DataColumn SERVICECODEColumn {
                get {
                    return this.columnSERVICECODE;
                }
            }

            public global::System.Data.DataColumn GUIDColumn {
                get {
                    return this.columnGUID;
                }
            }

            public global::System.Data.DataColumn OWNEREDRPOUColumn {
                get {
                    return this.columnOWNEREDRPOU;
                }
            }

            public global::System.Data.DataColumn BDEPTColumn {
                get {
                    return this.columnBDEPT;
                }
            }

            public global::System.Data.DataColumn HASATTACHColumn {
                get {
                    return this.columnHASATTACH;
                }
            }

            public global::System.Data.DataColumn FINE_ACCColumn {
                get {
                    return this.columnFINE_ACC;
                }
            }

            public global::System.Data.DataColumn SMKOR_N1Column {
                get {
                    return this.columnSMKOR_N1;
                }
            }

            public global::System.Data.DataColumn SMKOR_DATEColumn {
                get {
                    return this.columnSMKOR_DATE;
                }
            }

            public global::System.Data.DataColumn HBTAG_CODEColumn {
                get {
                    return this.columnHBTAG_CODE;
                }
            }

            public global::System.Data.DataColumn HBTAG_NAMEColumn {
                get {
                    return this.columnHBTAG_NAME;
                }
            }

            public global::System.Data.DataColumn SIGNNUMColumn {
                get {
                    return this.columnSIGNNUM;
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

            public global::System.Data.DataColumn SIDESIGNColumn {
                get {
                    return this.columnSIDESIGN;
                }
            }

            public global::System.Data.DataColumn PN_SIGNEColumn {
                get {
                    return this.columnPN_SIGNE;
                }
            }

            public global::System.Data.DataColumn PTNEDRPOUColumn {
                get {
                    return this.columnPTNEDRPOU;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public GALSARIXRow this[int index] {
                get {
                    return ((GALSARIXRow)(this.Rows[index]));
                }
            }

            public event GALSARIXRowChangeEventHandler GALSARIXRowChanging;

            public event GALSARIXRowChangeEventHandler GALSARIXRowChanged;

            public event GALSARIXRowChangeEventHandler GALSARIXRowDeleting;

            public event GALSARIXRowChangeEventHandler GALSARIXRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddGALSARIXRow(GALSARIXRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GALSARIXRow AddGALSARIXRow(long CODE, int SDOCTYPE, int SENDSTT, global::System.DateTime DOCDATE, string DOCNUM, double DOCSUM, string PEDRPOU, string PNAME, string DOCNAME, string SENDSTTNAME, int XCHGCODE, int ISCARD, global::System.DateTime CRTDATE, global::System.DateTime LASTOPERDATE, int ROUTE, string ROUTENAME, int STATUS, int SENDPERSON, int SENDDPA, int INTRASH, int ERR, string XCHGNAME, short HASUREAD, string DPARNN, global::System.DateTime DPADATE, double SUMPDV, double SUMWITHOUTPDV, string OSSKL, string UKTZED, string NDOG, global::System.DateTime INTRASHDATE, string CHARCODE, short RISTT, short EFORM, string GRPID, short READONLYTMPL, string CORRRSN, global::System.DateTime NNCORRDATE, string NNCORRNUM, short ISARCHIVE, string PDEPT, string PINDTAXNUM, string UNAME, string CORRCMPL, string RJRSN, global::System.DateTime EXPDATE, string SIGNERNAME, string SNDNAME, short SENDER, global::System.DateTime MAX_REGDATE, int DELAY_REGDATE, short HASGOVQRY, short PDVSTT, short CHECKCONTR, short PROCSPEC, string BNUM, global::System.DateTime BDATE, short ROUTEEND, short CHECKRVS, int KVTSTT, string TYPENAME, short INREGLIM, string DOCID, string REASONTP, int NEXTSTT, long IDORG, string EDRPOU, string DEPT, string DEPTNAME, short PKRED, short PZOB, string RNNPER, string NOTATION, global::System.DateTime DPAREGTM, global::System.DateTime DOGDATE, string DOGTYPE, short HASLINKED_DISP, string GOVQRYDISP, string ARCHIVE, short SENDER_VISIBLE, double SUM_20PERECENT, double SUM_14PERECENT, double SUM_7PERECENT, double SUM_CODE901, double SUM_CODE902, double SUM_CODE903, double PDV_14PERECENT, double PDV_7PERECENT, double PDV_20PERECENT, string FCODE, string WARRANT, string TTNNUM, string SDEPT, string SERVICECODE, string GUID, string OWNEREDRPOU, string BDEPT, string HASATTACH, string FINE_ACC, string SMKOR_N1, global::System.DateTime SMKOR_DATE, string HBTAG_CODE, string HBTAG_NAME, string SIGNNUM, string STORAGE_NUM, string STORAGE_NAME, int SIDESIGN, string PN_SIGNE, string PTNEDRPOU) {
                GALSARIXRow rowGALSARIXRow = ((GALSARIXRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        SDOCTYPE,
                        SENDSTT,
                        DOCDATE,
                        DOCNUM,
                        DOCSUM,
                        PEDRPOU,
                        PNAME,
                        DOCNAME,
                        SENDSTTNAME,
                        XCHGCODE,
                        ISCARD,
                        CRTDATE,
                        LASTOPERDATE,
                        ROUTE,
                        ROUTENAME,
                        STATUS,
                        SENDPERSON,
                        SENDDPA,
                        INTRASH,
                        ERR,
                        XCHGNAME,
                        HASUREAD,
                        DPARNN,
                        DPADATE,
                        SUMPDV,
                        SUMWITHOUTPDV,
                        OSSKL,
                        UKTZED,
                        NDOG,
                        INTRASHDATE,
                        CHARCODE,
                        RISTT,
                        EFORM,
                        GRPID,
                        READONLYTMPL,
                        CORRRSN,
                        NNCORRDATE,
                        NNCORRNUM,
                        ISARCHIVE,
                        PDEPT,
                        PINDTAXNUM,
                        UNAME,
                        CORRCMPL,
                        RJRSN,
                        EXPDATE,
                        SIGNERNAME,
                        SNDNAME,
                        SENDER,
                        MAX_REGDATE,
                        DELAY_REGDATE,
                        HASGOVQRY,
                        PDVSTT,
                        CHECKCONTR,
                        PROCSPEC,
                        BNUM,
                        BDATE,
                        ROUTEEND,
                        CHECKRVS,
                        KVTSTT,
                        TYPENAME,
                        INREGLIM,
                        DOCID,
                        REASONTP,
                        NEXTSTT,
                        IDORG,
                        EDRPOU,
                        DEPT,
                        DEPTNAME,
                        PKRED,
                        PZOB,
                        RNNPER,
                        NOTATION,
                        DPAREGTM,
                        DOGDATE,
                        DOGTYPE,
                        HASLINKED_DISP,
                        GOVQRYDISP,
                        ARCHIVE,
                        SENDER_VISIBLE,
                        SUM_20PERECENT,
                        SUM_14PERECENT,
                        SUM_7PERECENT,
                        SUM_CODE901,
                        SUM_CODE902,
                        SUM_CODE903,
                        PDV_14PERECENT,
                        PDV_7PERECENT,
                        PDV_20PERECENT,
                        FCODE,
                        WARRANT,
                        TTNNUM,
                        SDEPT,
                        SERVICECODE,
                        GUID,
                        OWNEREDRPOU,
                        BDEPT,
                        HASATTACH,
                        FINE_ACC,
                        SMKOR_N1,
                        SMKOR_DATE,
                        HBTAG_CODE,
                        HBTAG_NAME,
                        SIGNNUM,
                        STORAGE_NUM,
                        STORAGE_NAME,
                        SIDESIGN,
                        PN_SIGNE,
                        PTNEDRPOU};
                rowGALSARIXRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowGALSARIXRow);
                return rowGALSARIXRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                GALSARIXDataTable cln = ((GALSARIXDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GALSARIXDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "GALSARIXDataTable";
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
        public partial class CMPLRSTDataTable : global::System.Data.TypedTableBase<CMPLRSTRow> {

            private global::System.Data.DataColumn columnAKTCODE;

            private global::System.Data.DataColumn columnNNCODE;

            private global::System.Data.DataColumn columnRFCODE;

            private global::System.Data.DataColumn columnRSNAKCODE;

            private global::System.Data.DataColumn columnAKTDATE;

            private global::System.Data.DataColumn columnAKTNUM;

            private global::System.Data.DataColumn columnNNDATE;

            private global::System.Data.DataColumn columnNNNUM;

            private global::System.Data.DataColumn columnRFDATE;

            private global::System.Data.DataColumn columnRFNUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CMPLRSTDataTable() {
                this.TableName = "CMPLRST";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CMPLRSTDataTable(global::System.Data.DataTable table) {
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
            protected CMPLRSTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn AKTCODEColumn {
                get {
                    return this.columnAKTCODE;
                }
            }

            public global::System.Data.DataColumn NNCODEColumn {
                get {
                    return this.columnNNCODE;
                }
            }

            public global::System.Data.DataColumn RFCODEColumn {
                get {
                    return this.columnRFCODE;
                }
            }

            public global::System.Data.DataColumn RSNAKCODEColumn {
                get {
                    return this.columnRSNAKCODE;
                }
            }

            public global::System.Data.DataColumn AKTDATEColumn {
                get {
                    return this.columnAKTDATE;
                }
            }

            public global::System.Data.DataColumn AKTNUMColumn {
                get {
                    return this.columnAKTNUM;
                }
            }

            public global::System.Data.DataColumn NNDATEColumn {
                get {
                    return this.columnNNDATE;
                }
            }

            public global::System.Data.DataColumn NNNUMColumn {
                get {
                    return this.columnNNNUM;
                }
            }

            public global::System.Data.DataColumn RFDATEColumn {
                get {
                    return this.columnRFDATE;
                }
            }

            public global::System.Data.DataColumn RFNUMColumn {
                get {
                    return this.columnRFNUM;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CMPLRSTRow this[int index] {
                get {
                    return ((CMPLRSTRow)(this.Rows[index]));
                }
            }

            public event CMPLRSTRowChangeEventHandler CMPLRSTRowChanging;

            public event CMPLRSTRowChangeEventHandler CMPLRSTRowChanged;

            public event CMPLRSTRowChangeEventHandler CMPLRSTRowDeleting;

            public event CMPLRSTRowChangeEventHandler CMPLRSTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCMPLRSTRow(CMPLRSTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CMPLRSTRow AddCMPLRSTRow(long AKTCODE, long NNCODE, long RFCODE, long RSNAKCODE, global::System.DateTime AKTDATE, string AKTNUM, global::System.DateTime NNDATE, string NNNUM, global::System.DateTime RFDATE, string RFNUM) {
                CMPLRSTRow rowCMPLRSTRow = ((CMPLRSTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        AKTCODE,
                        NNCODE,
                        RFCODE,
                        RSNAKCODE,
                        AKTDATE,
                        AKTNUM,
                        NNDATE,
                        NNNUM,
                        RFDATE,
                        RFNUM};
                rowCMPLRSTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCMPLRSTRow);
                return rowCMPLRSTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CMPLRSTDataTable cln = ((CMPLRSTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CMPLRSTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnAKTCODE = base.Columns["AKTCODE"];
                this.columnNNCODE = base.Columns["NNCODE"];
                this.columnRFCODE = base.Columns["RFCODE"];
                this.columnRSNAKCODE = base.Columns["RSNAKCODE"];
                this.columnAKTDATE = base.Columns["AKTDATE"];
                this.columnAKTNUM = base.Columns["AKTNUM"];
                this.columnNNDATE = base.Columns["NNDATE"];
                this.columnNNNUM = base.Columns["NNNUM"];
                this.columnRFDATE = base.Columns["RFDATE"];
                this.columnRFNUM = base.Columns["RFNUM"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnAKTCODE = new global::System.Data.DataColumn("AKTCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAKTCODE);
                this.columnNNCODE = new global::System.Data.DataColumn("NNCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNNCODE);
                this.columnRFCODE = new global::System.Data.DataColumn("RFCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRFCODE);
                this.columnRSNAKCODE = new global::System.Data.DataColumn("RSNAKCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSNAKCODE);
                this.columnAKTDATE = new global::System.Data.DataColumn("AKTDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAKTDATE);
                this.columnAKTNUM = new global::System.Data.DataColumn("AKTNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAKTNUM);
                this.columnNNDATE = new global::System.Data.DataColumn("NNDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNNDATE);
                this.columnNNNUM = new global::System.Data.DataColumn("NNNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNNNUM);
                this.columnRFDATE = new global::System.Data.DataColumn("RFDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRFDATE);
                this.columnRFNUM = new global::System.Data.DataColumn("RFNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRFNUM);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CMPLRSTRow NewCMPLRSTRow() {
                return ((CMPLRSTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CMPLRSTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CMPLRSTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CMPLRSTRowChanged != null)) {
                    this.CMPLRSTRowChanged(this, new CMPLRSTRowChangeEvent(((CMPLRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CMPLRSTRowChanging != null)) {
                    this.CMPLRSTRowChanging(this, new CMPLRSTRowChangeEvent(((CMPLRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CMPLRSTRowDeleted != null)) {
                    this.CMPLRSTRowDeleted(this, new CMPLRSTRowChangeEvent(((CMPLRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CMPLRSTRowDeleting != null)) {
                    this.CMPLRSTRowDeleting(this, new CMPLRSTRowChangeEvent(((CMPLRSTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCMPLRSTRow(CMPLRSTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "CMPLRSTDataTable";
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
        public partial class MONOPERSDataTable : global::System.Data.TypedTableBase<MONOPERSRow> {

            private global::System.Data.DataColumn columnCNT;

            private global::System.Data.DataColumn columnSDOCNAME;

            private global::System.Data.DataColumn columnRISTTCODE;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnSDOCTYPE;

            private global::System.Data.DataColumn columnXCHGCODE;

            private global::System.Data.DataColumn columnXCHGNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MONOPERSDataTable() {
                this.TableName = "MONOPERS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal MONOPERSDataTable(global::System.Data.DataTable table) {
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
            protected MONOPERSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CNTColumn {
                get {
                    return this.columnCNT;
                }
            }

            public global::System.Data.DataColumn SDOCNAMEColumn {
                get {
                    return this.columnSDOCNAME;
                }
            }

            public global::System.Data.DataColumn RISTTCODEColumn {
                get {
                    return this.columnRISTTCODE;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
                }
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public MONOPERSRow this[int index] {
                get {
                    return ((MONOPERSRow)(this.Rows[index]));
                }
            }

            public event MONOPERSRowChangeEventHandler MONOPERSRowChanging;

            public event MONOPERSRowChangeEventHandler MONOPERSRowChanged;

            public event MONOPERSRowChangeEventHandler MONOPERSRowDeleting;

            public event MONOPERSRowChangeEventHandler MONOPERSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddMONOPERSRow(MONOPERSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MONOPERSRow AddMONOPERSRow(int CNT, string SDOCNAME, int RISTTCODE, int ROUTE, int SDOCTYPE, int XCHGCODE, string XCHGNAME) {
                MONOPERSRow rowMONOPERSRow = ((MONOPERSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CNT,
                        SDOCNAME,
                        RISTTCODE,
                        ROUTE,
                        SDOCTYPE,
                        XCHGCODE,
                        XCHGNAME};
                rowMONOPERSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMONOPERSRow);
                return rowMONOPERSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                MONOPERSDataTable cln = ((MONOPERSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MONOPERSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCNT = base.Columns["CNT"];
                this.columnSDOCNAME = base.Columns["SDOCNAME"];
                this.columnRISTTCODE = base.Columns["RISTTCODE"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnXCHGCODE = base.Columns["XCHGCODE"];
                this.columnXCHGNAME = base.Columns["XCHGNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCNT = new global::System.Data.DataColumn("CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT);
                this.columnSDOCNAME = new global::System.Data.DataColumn("SDOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCNAME);
                this.columnRISTTCODE = new global::System.Data.DataColumn("RISTTCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRISTTCODE);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnXCHGCODE = new global::System.Data.DataColumn("XCHGCODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXCHGCODE);
                this.columnXCHGNAME = new global::System.Data.DataColumn("XCHGNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXCHGNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MONOPERSRow NewMONOPERSRow() {
                return ((MONOPERSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MONOPERSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(MONOPERSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MONOPERSRowChanged != null)) {
                    this.MONOPERSRowChanged(this, new MONOPERSRowChangeEvent(((MONOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MONOPERSRowChanging != null)) {
                    this.MONOPERSRowChanging(this, new MONOPERSRowChangeEvent(((MONOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MONOPERSRowDeleted != null)) {
                    this.MONOPERSRowDeleted(this, new MONOPERSRowChangeEvent(((MONOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MONOPERSRowDeleting != null)) {
                    this.MONOPERSRowDeleting(this, new MONOPERSRowChangeEvent(((MONOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveMONOPERSRow(MONOPERSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "MONOPERSDataTable";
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
        public partial class PTNOPERSDataTable : global::System.Data.TypedTableBase<PTNOPERSRow> {

            private global::System.Data.DataColumn columnPTNEDRPOU;

            private global::System.Data.DataColumn columnPTNNAME;

            private global::System.Data.DataColumn columnCNT;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnSDOCNAME;

            private global::System.Data.DataColumn columnSDOCTYPE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PTNOPERSDataTable() {
                this.TableName = "PTNOPERS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PTNOPERSDataTable(global::System.Data.DataTable table) {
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
            protected PTNOPERSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn PTNEDRPOUColumn {
                get {
                    return this.columnPTNEDRPOU;
                }
            }

            public global::System.Data.DataColumn PTNNAMEColumn {
                get {
                    return this.columnPTNNAME;
                }
            }

            public global::System.Data.DataColumn CNTColumn {
                get {
                    return this.columnCNT;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            public global::System.Data.DataColumn SDOCNAMEColumn {
                get {
                    return this.columnSDOCNAME;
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

            public PTNOPERSRow this[int index] {
                get {
                    return ((PTNOPERSRow)(this.Rows[index]));
                }
            }

            public event PTNOPERSRowChangeEventHandler PTNOPERSRowChanging;

            public event PTNOPERSRowChangeEventHandler PTNOPERSRowChanged;

            public event PTNOPERSRowChangeEventHandler PTNOPERSRowDeleting;

            public event PTNOPERSRowChangeEventHandler PTNOPERSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddPTNOPERSRow(PTNOPERSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PTNOPERSRow AddPTNOPERSRow(string PTNEDRPOU, string PTNNAME, int CNT, int ROUTE, string SDOCNAME, int SDOCTYPE) {
                PTNOPERSRow rowPTNOPERSRow = ((PTNOPERSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PTNEDRPOU,
                        PTNNAME,
                        CNT,
                        ROUTE,
                        SDOCNAME,
                        SDOCTYPE};
                rowPTNOPERSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPTNOPERSRow);
                return rowPTNOPERSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                PTNOPERSDataTable cln = ((PTNOPERSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PTNOPERSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnPTNEDRPOU = base.Columns["PTNEDRPOU"];
                this.columnPTNNAME = base.Columns["PTNNAME"];
                this.columnCNT = base.Columns["CNT"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnSDOCNAME = base.Columns["SDOCNAME"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnPTNEDRPOU = new global::System.Data.DataColumn("PTNEDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTNEDRPOU);
                this.columnPTNNAME = new global::System.Data.DataColumn("PTNNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPTNNAME);
                this.columnCNT = new global::System.Data.DataColumn("CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnSDOCNAME = new global::System.Data.DataColumn("SDOCNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCNAME);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PTNOPERSRow NewPTNOPERSRow() {
                return ((PTNOPERSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PTNOPERSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(PTNOPERSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PTNOPERSRowChanged != null)) {
                    this.PTNOPERSRowChanged(this, new PTNOPERSRowChangeEvent(((PTNOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PTNOPERSRowChanging != null)) {
                    this.PTNOPERSRowChanging(this, new PTNOPERSRowChangeEvent(((PTNOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PTNOPERSRowDeleted != null)) {
                    this.PTNOPERSRowDeleted(this, new PTNOPERSRowChangeEvent(((PTNOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PTNOPERSRowDeleting != null)) {
                    this.PTNOPERSRowDeleting(this, new PTNOPERSRowChangeEvent(((PTNOPERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePTNOPERSRow(PTNOPERSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "PTNOPERSDataTable";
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
        public partial class REPCOUNTSDataTable : global::System.Data.TypedTableBase<REPCOUNTSRow> {

            private global::System.Data.DataColumn columnCNT;

            private global::System.Data.DataColumn columnSDOCTYPE;

            private global::System.Data.DataColumn columnSTATE;

            private global::System.Data.DataColumn columnISINPROC;

            private global::System.Data.DataColumn columnERR;

            private global::System.Data.DataColumn columnROUTE;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPCOUNTSDataTable() {
                this.TableName = "REPCOUNTS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REPCOUNTSDataTable(global::System.Data.DataTable table) {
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
            protected REPCOUNTSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CNTColumn {
                get {
                    return this.columnCNT;
                }
            }

            public global::System.Data.DataColumn SDOCTYPEColumn {
                get {
                    return this.columnSDOCTYPE;
                }
            }

            public global::System.Data.DataColumn STATEColumn {
                get {
                    return this.columnSTATE;
                }
            }

            public global::System.Data.DataColumn ISINPROCColumn {
                get {
                    return this.columnISINPROC;
                }
            }

            public global::System.Data.DataColumn ERRColumn {
                get {
                    return this.columnERR;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public REPCOUNTSRow this[int index] {
                get {
                    return ((REPCOUNTSRow)(this.Rows[index]));
                }
            }

            public event REPCOUNTSRowChangeEventHandler REPCOUNTSRowChanging;

            public event REPCOUNTSRowChangeEventHandler REPCOUNTSRowChanged;

            public event REPCOUNTSRowChangeEventHandler REPCOUNTSRowDeleting;

            public event REPCOUNTSRowChangeEventHandler REPCOUNTSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddREPCOUNTSRow(REPCOUNTSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPCOUNTSRow AddREPCOUNTSRow(int CNT, int SDOCTYPE, int STATE, short ISINPROC, int ERR, int ROUTE) {
                REPCOUNTSRow rowREPCOUNTSRow = ((REPCOUNTSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CNT,
                        SDOCTYPE,
                        STATE,
                        ISINPROC,
                        ERR,
                        ROUTE};
                rowREPCOUNTSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowREPCOUNTSRow);
                return rowREPCOUNTSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                REPCOUNTSDataTable cln = ((REPCOUNTSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new REPCOUNTSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCNT = base.Columns["CNT"];
                this.columnSDOCTYPE = base.Columns["SDOCTYPE"];
                this.columnSTATE = base.Columns["STATE"];
                this.columnISINPROC = base.Columns["ISINPROC"];
                this.columnERR = base.Columns["ERR"];
                this.columnROUTE = base.Columns["ROUTE"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCNT = new global::System.Data.DataColumn("CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT);
                this.columnSDOCTYPE = new global::System.Data.DataColumn("SDOCTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSDOCTYPE);
                this.columnSTATE = new global::System.Data.DataColumn("STATE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTATE);
                this.columnISINPROC = new global::System.Data.DataColumn("ISINPROC", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISINPROC);
                this.columnERR = new global::System.Data.DataColumn("ERR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnERR);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPCOUNTSRow NewREPCOUNTSRow() {
                return ((REPCOUNTSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new REPCOUNTSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(REPCOUNTSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.REPCOUNTSRowChanged != null)) {
                    this.REPCOUNTSRowChanged(this, new REPCOUNTSRowChangeEvent(((REPCOUNTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.REPCOUNTSRowChanging != null)) {
                    this.REPCOUNTSRowChanging(this, new REPCOUNTSRowChangeEvent(((REPCOUNTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.REPCOUNTSRowDeleted != null)) {
                    this.REPCOUNTSRowDeleted(this, new REPCOUNTSRowChangeEvent(((REPCOUNTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.REPCOUNTSRowDeleting != null)) {
                    this.REPCOUNTSRowDeleting(this, new REPCOUNTSRowChangeEvent(((REPCOUNTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveREPCOUNTSRow(REPCOUNTSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "REPCOUNTSDataTable";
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
        public partial class RSTCOUNTDataTable : global::System.Data.TypedTableBase<RSTCOUNTRow> {

            private global::System.Data.DataColumn columnCNT;

            private global::System.Data.DataColumn columnRSTSTT;

            private global::System.Data.DataColumn columnROUTE;

            private global::System.Data.DataColumn columnPDAY;

            private global::System.Data.DataColumn columnPMONTH;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RSTCOUNTDataTable() {
                this.TableName = "RSTCOUNT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RSTCOUNTDataTable(global::System.Data.DataTable table) {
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
            protected RSTCOUNTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CNTColumn {
                get {
                    return this.columnCNT;
                }
            }

            public global::System.Data.DataColumn RSTSTTColumn {
                get {
                    return this.columnRSTSTT;
                }
            }

            public global::System.Data.DataColumn ROUTEColumn {
                get {
                    return this.columnROUTE;
                }
            }

            public global::System.Data.DataColumn PDAYColumn {
                get {
                    return this.columnPDAY;
                }
            }

            public global::System.Data.DataColumn PMONTHColumn {
                get {
                    return this.columnPMONTH;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public RSTCOUNTRow this[int index] {
                get {
                    return ((RSTCOUNTRow)(this.Rows[index]));
                }
            }

            public event RSTCOUNTRowChangeEventHandler RSTCOUNTRowChanging;

            public event RSTCOUNTRowChangeEventHandler RSTCOUNTRowChanged;

            public event RSTCOUNTRowChangeEventHandler RSTCOUNTRowDeleting;

            public event RSTCOUNTRowChangeEventHandler RSTCOUNTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddRSTCOUNTRow(RSTCOUNTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RSTCOUNTRow AddRSTCOUNTRow(int CNT, string RSTSTT, string ROUTE, string PDAY, string PMONTH) {
                RSTCOUNTRow rowRSTCOUNTRow = ((RSTCOUNTRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CNT,
                        RSTSTT,
                        ROUTE,
                        PDAY,
                        PMONTH};
                rowRSTCOUNTRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRSTCOUNTRow);
                return rowRSTCOUNTRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                RSTCOUNTDataTable cln = ((RSTCOUNTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RSTCOUNTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCNT = base.Columns["CNT"];
                this.columnRSTSTT = base.Columns["RSTSTT"];
                this.columnROUTE = base.Columns["ROUTE"];
                this.columnPDAY = base.Columns["PDAY"];
                this.columnPMONTH = base.Columns["PMONTH"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCNT = new global::System.Data.DataColumn("CNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCNT);
                this.columnRSTSTT = new global::System.Data.DataColumn("RSTSTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSTSTT);
                this.columnROUTE = new global::System.Data.DataColumn("ROUTE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnROUTE);
                this.columnPDAY = new global::System.Data.DataColumn("PDAY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDAY);
                this.columnPMONTH = new global::System.Data.DataColumn("PMONTH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPMONTH);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RSTCOUNTRow NewRSTCOUNTRow() {
                return ((RSTCOUNTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RSTCOUNTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RSTCOUNTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RSTCOUNTRowChanged != null)) {
                    this.RSTCOUNTRowChanged(this, new RSTCOUNTRowChangeEvent(((RSTCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RSTCOUNTRowChanging != null)) {
                    this.RSTCOUNTRowChanging(this, new RSTCOUNTRowChangeEvent(((RSTCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RSTCOUNTRowDeleted != null)) {
                    this.RSTCOUNTRowDeleted(this, new RSTCOUNTRowChangeEvent(((RSTCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RSTCOUNTRowDeleting != null)) {
                    this.RSTCOUNTRowDeleting(this, new RSTCOUNTRowChangeEvent(((RSTCOUNTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveRSTCOUNTRow(RSTCOUNTRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DFDocsDS ds = new DFDocsDS();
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
                attribute2.FixedValue = "RSTCOUNTDataTable";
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
        public partial class GALSARIXRow : global::System.Data.DataRow {

            private GALSARIXDataTable tableGALSARIX;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal GALSARIXRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableGALSARIX = ((GALSARIXDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableGALSARIX.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.CODEColumn] = value;
                }
            }

            public int SDOCTYPE {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SDOCTYPEColumn] = value;
                }
            }

            public int SENDSTT {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.SENDSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SENDSTTColumn] = value;
                }
            }

            public global::System.DateTime DOCDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.DOCDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DOCDATEColumn] = value;
                }
            }

            public string DOCNUM {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.DOCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNUM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DOCNUMColumn] = value;
                }
            }

            public double DOCSUM {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.DOCSUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCSUM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DOCSUMColumn] = value;
                }
            }

            public string PEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.PEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PEDRPOU\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PEDRPOUColumn] = value;
                }
            }

            public string PNAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.PNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PNAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PNAMEColumn] = value;
                }
            }

            public string DOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.DOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCNAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DOCNAMEColumn] = value;
                }
            }

            public string SENDSTTNAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.SENDSTTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDSTTNAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SENDSTTNAMEColumn] = value;
                }
            }

            public int XCHGCODE {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.XCHGCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'XCHGCODE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.XCHGCODEColumn] = value;
                }
            }

            public int ISCARD {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.ISCARDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISCARD\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.ISCARDColumn] = value;
                }
            }

            public global::System.DateTime CRTDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.CRTDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CRTDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.CRTDATEColumn] = value;
                }
            }

            public global::System.DateTime LASTOPERDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.LASTOPERDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LASTOPERDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.LASTOPERDATEColumn] = value;
                }
            }

            public int ROUTE {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.ROUTEColumn] = value;
                }
            }

            public string ROUTENAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.ROUTENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTENAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.ROUTENAMEColumn] = value;
                }
            }

            public int STATUS {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUS\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.STATUSColumn] = value;
                }
            }

            public int SENDPERSON {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.SENDPERSONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDPERSON\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SENDPERSONColumn] = value;
                }
            }

            public int SENDDPA {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.SENDDPAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDDPA\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SENDDPAColumn] = value;
                }
            }

            public int INTRASH {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.INTRASHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INTRASH\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.INTRASHColumn] = value;
                }
            }

            public int ERR {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.ERRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ERR\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.ERRColumn] = value;
                }
            }

            public string XCHGNAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.XCHGNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'XCHGNAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.XCHGNAMEColumn] = value;
                }
            }

            public short HASUREAD {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.HASUREADColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HASUREAD\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.HASUREADColumn] = value;
                }
            }

            public string DPARNN {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.DPARNNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DPARNN\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DPARNNColumn] = value;
                }
            }

            public global::System.DateTime DPADATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.DPADATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DPADATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DPADATEColumn] = value;
                }
            }

            public double SUMPDV {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.SUMPDVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUMPDV\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SUMPDVColumn] = value;
                }
            }

            public double SUMWITHOUTPDV {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.SUMWITHOUTPDVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUMWITHOUTPDV\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SUMWITHOUTPDVColumn] = value;
                }
            }

            public string OSSKL {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.OSSKLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OSSKL\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.OSSKLColumn] = value;
                }
            }

            public string UKTZED {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.UKTZEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'UKTZED\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.UKTZEDColumn] = value;
                }
            }

            public string NDOG {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.NDOGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NDOG\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.NDOGColumn] = value;
                }
            }

            public global::System.DateTime INTRASHDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.INTRASHDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INTRASHDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.INTRASHDATEColumn] = value;
                }
            }

            public string CHARCODE {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.CHARCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHARCODE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.CHARCODEColumn] = value;
                }
            }

            public short RISTT {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.RISTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RISTT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.RISTTColumn] = value;
                }
            }

            public short EFORM {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.EFORMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EFORM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.EFORMColumn] = value;
                }
            }

            public string GRPID {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.GRPIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GRPID\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.GRPIDColumn] = value;
                }
            }

            public short READONLYTMPL {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.READONLYTMPLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'READONLYTMPL\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.READONLYTMPLColumn] = value;
                }
            }

            public string CORRRSN {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.CORRRSNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CORRRSN\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.CORRRSNColumn] = value;
                }
            }

            public global::System.DateTime NNCORRDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.NNCORRDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNCORRDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.NNCORRDATEColumn] = value;
                }
            }

            public string NNCORRNUM {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.NNCORRNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNCORRNUM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.NNCORRNUMColumn] = value;
                }
            }

            public short ISARCHIVE {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.ISARCHIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISARCHIVE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.ISARCHIVEColumn] = value;
                }
            }

            public string PDEPT {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.PDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDEPT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PDEPTColumn] = value;
                }
            }

            public string PINDTAXNUM {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.PINDTAXNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PINDTAXNUM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PINDTAXNUMColumn] = value;
                }
            }

            public string UNAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.UNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'UNAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.UNAMEColumn] = value;
                }
            }

            public string CORRCMPL {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.CORRCMPLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CORRCMPL\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.CORRCMPLColumn] = value;
                }
            }

            public string RJRSN {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.RJRSNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RJRSN\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.RJRSNColumn] = value;
                }
            }

            public global::System.DateTime EXPDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.EXPDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXPDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.EXPDATEColumn] = value;
                }
            }

            public string SIGNERNAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.SIGNERNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNERNAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SIGNERNAMEColumn] = value;
                }
            }

            public string SNDNAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.SNDNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SNDNAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SNDNAMEColumn] = value;
                }
            }

            public short SENDER {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.SENDERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDER\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SENDERColumn] = value;
                }
            }

            public global::System.DateTime MAX_REGDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.MAX_REGDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAX_REGDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.MAX_REGDATEColumn] = value;
                }
            }

            public int DELAY_REGDATE {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.DELAY_REGDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DELAY_REGDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DELAY_REGDATEColumn] = value;
                }
            }

            public short HASGOVQRY {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.HASGOVQRYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HASGOVQRY\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.HASGOVQRYColumn] = value;
                }
            }

            public short PDVSTT {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.PDVSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDVSTT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PDVSTTColumn] = value;
                }
            }

            public short CHECKCONTR {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.CHECKCONTRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECKCONTR\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.CHECKCONTRColumn] = value;
                }
            }

            public short PROCSPEC {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.PROCSPECColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROCSPEC\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PROCSPECColumn] = value;
                }
            }

            public string BNUM {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.BNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BNUM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.BNUMColumn] = value;
                }
            }

            public global::System.DateTime BDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.BDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.BDATEColumn] = value;
                }
            }

            public short ROUTEEND {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.ROUTEENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTEEND\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.ROUTEENDColumn] = value;
                }
            }

            public short CHECKRVS {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.CHECKRVSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHECKRVS\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.CHECKRVSColumn] = value;
                }
            }

            public int KVTSTT {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.KVTSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVTSTT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.KVTSTTColumn] = value;
                }
            }

            public string TYPENAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.TYPENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TYPENAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.TYPENAMEColumn] = value;
                }
            }

            public short INREGLIM {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.INREGLIMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INREGLIM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.INREGLIMColumn] = value;
                }
            }

            public string DOCID {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.DOCIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOCID\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DOCIDColumn] = value;
                }
            }

            public string REASONTP {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.REASONTPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REASONTP\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.REASONTPColumn] = value;
                }
            }

            public int NEXTSTT {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.NEXTSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NEXTSTT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.NEXTSTTColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tableGALSARIX.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.IDORGColumn] = value;
                }
            }

            public string EDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.EDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EDRPOU\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.EDRPOUColumn] = value;
                }
            }

            public string DEPT {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.DEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DEPTColumn] = value;
                }
            }

            public string DEPTNAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.DEPTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPTNAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DEPTNAMEColumn] = value;
                }
            }

            public short PKRED {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.PKREDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PKRED\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PKREDColumn] = value;
                }
            }

            public short PZOB {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.PZOBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PZOB\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PZOBColumn] = value;
                }
            }

            public string RNNPER {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.RNNPERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RNNPER\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.RNNPERColumn] = value;
                }
            }

            public string NOTATION {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.NOTATIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTATION\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.NOTATIONColumn] = value;
                }
            }

            public global::System.DateTime DPAREGTM {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.DPAREGTMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DPAREGTM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DPAREGTMColumn] = value;
                }
            }

            public global::System.DateTime DOGDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.DOGDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOGDATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DOGDATEColumn] = value;
                }
            }

            public string DOGTYPE {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.DOGTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DOGTYPE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.DOGTYPEColumn] = value;
                }
            }

            public short HASLINKED_DISP {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.HASLINKED_DISPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HASLINKED_DISP\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.HASLINKED_DISPColumn] = value;
                }
            }

            public string GOVQRYDISP {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.GOVQRYDISPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GOVQRYDISP\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.GOVQRYDISPColumn] = value;
                }
            }

            public string ARCHIVE {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.ARCHIVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ARCHIVE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.ARCHIVEColumn] = value;
                }
            }

            public short SENDER_VISIBLE {
                get {
                    try {
                        return ((short)(this[this.tableGALSARIX.SENDER_VISIBLEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDER_VISIBLE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SENDER_VISIBLEColumn] = value;
                }
            }

            public double SUM_20PERECENT {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.SUM_20PERECENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUM_20PERECENT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SUM_20PERECENTColumn] = value;
                }
            }

            public double SUM_14PERECENT {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.SUM_14PERECENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUM_14PERECENT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SUM_14PERECENTColumn] = value;
                }
            }

            public double SUM_7PERECENT {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.SUM_7PERECENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUM_7PERECENT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SUM_7PERECENTColumn] = value;
                }
            }

            public double SUM_CODE901 {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.SUM_CODE901Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUM_CODE901\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SUM_CODE901Column] = value;
                }
            }

            public double SUM_CODE902 {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.SUM_CODE902Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUM_CODE902\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SUM_CODE902Column] = value;
                }
            }

            public double SUM_CODE903 {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.SUM_CODE903Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUM_CODE903\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SUM_CODE903Column] = value;
                }
            }

            public double PDV_14PERECENT {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.PDV_14PERECENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDV_14PERECENT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PDV_14PERECENTColumn] = value;
                }
            }

            public double PDV_7PERECENT {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.PDV_7PERECENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDV_7PERECENT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PDV_7PERECENTColumn] = value;
                }
            }

            public double PDV_20PERECENT {
                get {
                    try {
                        return ((double)(this[this.tableGALSARIX.PDV_20PERECENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDV_20PERECENT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PDV_20PERECENTColumn] = value;
                }
            }

            public string FCODE {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.FCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FCODE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.FCODEColumn] = value;
                }
            }

            public string WARRANT {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.WARRANTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WARRANT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.WARRANTColumn] = value;
                }
            }

            public string TTNNUM {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.TTNNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TTNNUM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.TTNNUMColumn] = value;
                }
            }

            public string SDEPT {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.SDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDEPT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SDEPTColumn] = value;
                }
            }

            public string SERVICECODE {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.SERVICECODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SERVICECODE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SERVICECODEColumn] = value;
                }
            }

            public string GUID {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.GUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GUID\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.GUIDColumn] = value;
                }
            }

            public string OWNEREDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.OWNEREDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OWNEREDRPOU\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.OWNEREDRPOUColumn] = value;
                }
            }

            public string BDEPT {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.BDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BDEPT\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.BDEPTColumn] = value;
                }
            }

            public string HASATTACH {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.HASATTACHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HASATTACH\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.HASATTACHColumn] = value;
                }
            }

            public string FINE_ACC {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.FINE_ACCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FINE_ACC\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.FINE_ACCColumn] = value;
                }
            }

            public string SMKOR_N1 {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.SMKOR_N1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SMKOR_N1\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SMKOR_N1Column] = value;
                }
            }

            public global::System.DateTime SMKOR_DATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGALSARIX.SMKOR_DATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SMKOR_DATE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SMKOR_DATEColumn] = value;
                }
            }

            public string HBTAG_CODE {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.HBTAG_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HBTAG_CODE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.HBTAG_CODEColumn] = value;
                }
            }

            public string HBTAG_NAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.HBTAG_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HBTAG_NAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.HBTAG_NAMEColumn] = value;
                }
            }

            public string SIGNNUM {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.SIGNNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNNUM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SIGNNUMColumn] = value;
                }
            }

            public string STORAGE_NUM {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.STORAGE_NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STORAGE_NUM\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.STORAGE_NUMColumn] = value;
                }
            }

            public string STORAGE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.STORAGE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STORAGE_NAME\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.STORAGE_NAMEColumn] = value;
                }
            }

            public int SIDESIGN {
                get {
                    try {
                        return ((int)(this[this.tableGALSARIX.SIDESIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIDESIGN\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.SIDESIGNColumn] = value;
                }
            }

            public string PN_SIGNE {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.PN_SIGNEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PN_SIGNE\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PN_SIGNEColumn] = value;
                }
            }

            public string PTNEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableGALSARIX.PTNEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PTNEDRPOU\' в таблице \'GALSARIX\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableGALSARIX.PTNEDRPOUColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableGALSARIX.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableGALSARIX.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableGALSARIX.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableGALSARIX.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNull() {
                return this.IsNull(this.tableGALSARIX.SENDSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNull() {
                this[this.tableGALSARIX.SENDSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCDATENull() {
                return this.IsNull(this.tableGALSARIX.DOCDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCDATENull() {
                this[this.tableGALSARIX.DOCDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNUMNull() {
                return this.IsNull(this.tableGALSARIX.DOCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNUMNull() {
                this[this.tableGALSARIX.DOCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCSUMNull() {
                return this.IsNull(this.tableGALSARIX.DOCSUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCSUMNull() {
                this[this.tableGALSARIX.DOCSUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPEDRPOUNull() {
                return this.IsNull(this.tableGALSARIX.PEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPEDRPOUNull() {
                this[this.tableGALSARIX.PEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPNAMENull() {
                return this.IsNull(this.tableGALSARIX.PNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPNAMENull() {
                this[this.tableGALSARIX.PNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCNAMENull() {
                return this.IsNull(this.tableGALSARIX.DOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCNAMENull() {
                this[this.tableGALSARIX.DOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDSTTNAMENull() {
                return this.IsNull(this.tableGALSARIX.SENDSTTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDSTTNAMENull() {
                this[this.tableGALSARIX.SENDSTTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsXCHGCODENull() {
                return this.IsNull(this.tableGALSARIX.XCHGCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetXCHGCODENull() {
                this[this.tableGALSARIX.XCHGCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISCARDNull() {
                return this.IsNull(this.tableGALSARIX.ISCARDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISCARDNull() {
                this[this.tableGALSARIX.ISCARDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCRTDATENull() {
                return this.IsNull(this.tableGALSARIX.CRTDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCRTDATENull() {
                this[this.tableGALSARIX.CRTDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLASTOPERDATENull() {
                return this.IsNull(this.tableGALSARIX.LASTOPERDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLASTOPERDATENull() {
                this[this.tableGALSARIX.LASTOPERDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableGALSARIX.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableGALSARIX.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENAMENull() {
                return this.IsNull(this.tableGALSARIX.ROUTENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENAMENull() {
                this[this.tableGALSARIX.ROUTENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUSNull() {
                return this.IsNull(this.tableGALSARIX.STATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUSNull() {
                this[this.tableGALSARIX.STATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDPERSONNull() {
                return this.IsNull(this.tableGALSARIX.SENDPERSONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDPERSONNull() {
                this[this.tableGALSARIX.SENDPERSONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDDPANull() {
                return this.IsNull(this.tableGALSARIX.SENDDPAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDDPANull() {
                this[this.tableGALSARIX.SENDDPAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINTRASHNull() {
                return this.IsNull(this.tableGALSARIX.INTRASHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINTRASHNull() {
                this[this.tableGALSARIX.INTRASHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsERRNull() {
                return this.IsNull(this.tableGALSARIX.ERRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetERRNull() {
                this[this.tableGALSARIX.ERRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsXCHGNAMENull() {
                return this.IsNull(this.tableGALSARIX.XCHGNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetXCHGNAMENull() {
                this[this.tableGALSARIX.XCHGNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHASUREADNull() {
                return this.IsNull(this.tableGALSARIX.HASUREADColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHASUREADNull() {
                this[this.tableGALSARIX.HASUREADColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDPARNNNull() {
                return this.IsNull(this.tableGALSARIX.DPARNNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDPARNNNull() {
                this[this.tableGALSARIX.DPARNNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDPADATENull() {
                return this.IsNull(this.tableGALSARIX.DPADATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDPADATENull() {
                this[this.tableGALSARIX.DPADATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUMPDVNull() {
                return this.IsNull(this.tableGALSARIX.SUMPDVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUMPDVNull() {
                this[this.tableGALSARIX.SUMPDVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUMWITHOUTPDVNull() {
                return this.IsNull(this.tableGALSARIX.SUMWITHOUTPDVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUMWITHOUTPDVNull() {
                this[this.tableGALSARIX.SUMWITHOUTPDVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOSSKLNull() {
                return this.IsNull(this.tableGALSARIX.OSSKLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOSSKLNull() {
                this[this.tableGALSARIX.OSSKLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUKTZEDNull() {
                return this.IsNull(this.tableGALSARIX.UKTZEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUKTZEDNull() {
                this[this.tableGALSARIX.UKTZEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNDOGNull() {
                return this.IsNull(this.tableGALSARIX.NDOGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNDOGNull() {
                this[this.tableGALSARIX.NDOGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINTRASHDATENull() {
                return this.IsNull(this.tableGALSARIX.INTRASHDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINTRASHDATENull() {
                this[this.tableGALSARIX.INTRASHDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHARCODENull() {
                return this.IsNull(this.tableGALSARIX.CHARCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHARCODENull() {
                this[this.tableGALSARIX.CHARCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRISTTNull() {
                return this.IsNull(this.tableGALSARIX.RISTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRISTTNull() {
                this[this.tableGALSARIX.RISTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEFORMNull() {
                return this.IsNull(this.tableGALSARIX.EFORMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEFORMNull() {
                this[this.tableGALSARIX.EFORMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGRPIDNull() {
                return this.IsNull(this.tableGALSARIX.GRPIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGRPIDNull() {
                this[this.tableGALSARIX.GRPIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREADONLYTMPLNull() {
                return this.IsNull(this.tableGALSARIX.READONLYTMPLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREADONLYTMPLNull() {
                this[this.tableGALSARIX.READONLYTMPLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCORRRSNNull() {
                return this.IsNull(this.tableGALSARIX.CORRRSNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCORRRSNNull() {
                this[this.tableGALSARIX.CORRRSNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNCORRDATENull() {
                return this.IsNull(this.tableGALSARIX.NNCORRDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNCORRDATENull() {
                this[this.tableGALSARIX.NNCORRDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNCORRNUMNull() {
                return this.IsNull(this.tableGALSARIX.NNCORRNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNCORRNUMNull() {
                this[this.tableGALSARIX.NNCORRNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISARCHIVENull() {
                return this.IsNull(this.tableGALSARIX.ISARCHIVEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISARCHIVENull() {
                this[this.tableGALSARIX.ISARCHIVEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDEPTNull() {
                return this.IsNull(this.tableGALSARIX.PDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDEPTNull() {
                this[this.tableGALSARIX.PDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPINDTAXNUMNull() {
                return this.IsNull(this.tableGALSARIX.PINDTAXNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPINDTAXNUMNull() {
                this[this.tableGALSARIX.PINDTAXNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUNAMENull() {
                return this.IsNull(this.tableGALSARIX.UNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUNAMENull() {
                this[this.tableGALSARIX.UNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCORRCMPLNull() {
                return this.IsNull(this.tableGALSARIX.CORRCMPLColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCORRCMPLNull() {
                this[this.tableGALSARIX.CORRCMPLColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRJRSNNull() {
                return this.IsNull(this.tableGALSARIX.RJRSNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRJRSNNull() {
                this[this.tableGALSARIX.RJRSNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXPDATENull() {
                return this.IsNull(this.tableGALSARIX.EXPDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXPDATENull() {
                this[this.tableGALSARIX.EXPDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNERNAMENull() {
                return this.IsNull(this.tableGALSARIX.SIGNERNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNERNAMENull() {
                this[this.tableGALSARIX.SIGNERNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSNDNAMENull() {
                return this.IsNull(this.tableGALSARIX.SNDNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSNDNAMENull() {
                this[this.tableGALSARIX.SNDNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDERNull() {
                return this.IsNull(this.tableGALSARIX.SENDERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDERNull() {
                this[this.tableGALSARIX.SENDERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAX_REGDATENull() {
                return this.IsNull(this.tableGALSARIX.MAX_REGDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAX_REGDATENull() {
                this[this.tableGALSARIX.MAX_REGDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDELAY_REGDATENull() {
                return this.IsNull(this.tableGALSARIX.DELAY_REGDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDELAY_REGDATENull() {
                this[this.tableGALSARIX.DELAY_REGDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHASGOVQRYNull() {
                return this.IsNull(this.tableGALSARIX.HASGOVQRYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHASGOVQRYNull() {
                this[this.tableGALSARIX.HASGOVQRYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDVSTTNull() {
                return this.IsNull(this.tableGALSARIX.PDVSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDVSTTNull() {
                this[this.tableGALSARIX.PDVSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKCONTRNull() {
                return this.IsNull(this.tableGALSARIX.CHECKCONTRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKCONTRNull() {
                this[this.tableGALSARIX.CHECKCONTRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROCSPECNull() {
                return this.IsNull(this.tableGALSARIX.PROCSPECColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROCSPECNull() {
                this[this.tableGALSARIX.PROCSPECColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBNUMNull() {
                return this.IsNull(this.tableGALSARIX.BNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBNUMNull() {
                this[this.tableGALSARIX.BNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBDATENull() {
                return this.IsNull(this.tableGALSARIX.BDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBDATENull() {
                this[this.tableGALSARIX.BDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTEENDNull() {
                return this.IsNull(this.tableGALSARIX.ROUTEENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTEENDNull() {
                this[this.tableGALSARIX.ROUTEENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHECKRVSNull() {
                return this.IsNull(this.tableGALSARIX.CHECKRVSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHECKRVSNull() {
                this[this.tableGALSARIX.CHECKRVSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVTSTTNull() {
                return this.IsNull(this.tableGALSARIX.KVTSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVTSTTNull() {
                this[this.tableGALSARIX.KVTSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTYPENAMENull() {
                return this.IsNull(this.tableGALSARIX.TYPENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTYPENAMENull() {
                this[this.tableGALSARIX.TYPENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINREGLIMNull() {
                return this.IsNull(this.tableGALSARIX.INREGLIMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINREGLIMNull() {
                this[this.tableGALSARIX.INREGLIMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOCIDNull() {
                return this.IsNull(this.tableGALSARIX.DOCIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOCIDNull() {
                this[this.tableGALSARIX.DOCIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREASONTPNull() {
                return this.IsNull(this.tableGALSARIX.REASONTPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREASONTPNull() {
                this[this.tableGALSARIX.REASONTPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNEXTSTTNull() {
                return this.IsNull(this.tableGALSARIX.NEXTSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNEXTSTTNull() {
                this[this.tableGALSARIX.NEXTSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableGALSARIX.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableGALSARIX.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEDRPOUNull() {
                return this.IsNull(this.tableGALSARIX.EDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEDRPOUNull() {
                this[this.tableGALSARIX.EDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPTNull() {
                return this.IsNull(this.tableGALSARIX.DEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPTNull() {
                this[this.tableGALSARIX.DEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPTNAMENull() {
                return this.IsNull(this.tableGALSARIX.DEPTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPTNAMENull() {
                this[this.tableGALSARIX.DEPTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPKREDNull() {
                return this.IsNull(this.tableGALSARIX.PKREDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPKREDNull() {
                this[this.tableGALSARIX.PKREDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPZOBNull() {
                return this.IsNull(this.tableGALSARIX.PZOBColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPZOBNull() {
                this[this.tableGALSARIX.PZOBColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRNNPERNull() {
                return this.IsNull(this.tableGALSARIX.RNNPERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRNNPERNull() {
                this[this.tableGALSARIX.RNNPERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNOTATIONNull() {
                return this.IsNull(this.tableGALSARIX.NOTATIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNOTATIONNull() {
                this[this.tableGALSARIX.NOTATIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDPAREGTMNull() {
                return this.IsNull(this.tableGALSARIX.DPAREGTMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDPAREGTMNull() {
                this[this.tableGALSARIX.DPAREGTMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOGDATENull() {
                return this.IsNull(this.tableGALSARIX.DOGDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOGDATENull() {
                this[this.tableGALSARIX.DOGDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDOGTYPENull() {
                return this.IsNull(this.tableGALSARIX.DOGTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDOGTYPENull() {
                this[this.tableGALSARIX.DOGTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHASLINKED_DISPNull() {
                return this.IsNull(this.tableGALSARIX.HASLINKED_DISPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHASLINKED_DISPNull() {
                this[this.tableGALSARIX.HASLINKED_DISPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGOVQRYDISPNull() {
                return this.IsNull(this.tableGALSARIX.GOVQRYDISPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGOVQRYDISPNull() {
                this[this.tableGALSARIX.GOVQRYDISPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsARCHIVENull() {
                return this.IsNull(this.tableGALSARIX.ARCHIVEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetARCHIVENull() {
                this[this.tableGALSARIX.ARCHIVEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDER_VISIBLENull() {
                return this.IsNull(this.tableGALSARIX.SENDER_VISIBLEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDER_VISIBLENull() {
                this[this.tableGALSARIX.SENDER_VISIBLEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUM_20PERECENTNull() {
                return this.IsNull(this.tableGALSARIX.SUM_20PERECENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUM_20PERECENTNull() {
                this[this.tableGALSARIX.SUM_20PERECENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUM_14PERECENTNull() {
                return this.IsNull(this.tableGALSARIX.SUM_14PERECENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUM_14PERECENTNull() {
                this[this.tableGALSARIX.SUM_14PERECENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUM_7PERECENTNull() {
                return this.IsNull(this.tableGALSARIX.SUM_7PERECENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUM_7PERECENTNull() {
                this[this.tableGALSARIX.SUM_7PERECENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUM_CODE901Null() {
                return this.IsNull(this.tableGALSARIX.SUM_CODE901Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUM_CODE901Null() {
                this[this.tableGALSARIX.SUM_CODE901Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUM_CODE902Null() {
                return this.IsNull(this.tableGALSARIX.SUM_CODE902Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUM_CODE902Null() {
                this[this.tableGALSARIX.SUM_CODE902Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUM_CODE903Null() {
                return this.IsNull(this.tableGALSARIX.SUM_CODE903Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUM_CODE903Null() {
                this[this.tableGALSARIX.SUM_CODE903Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDV_14PERECENTNull() {
                return this.IsNull(this.tableGALSARIX.PDV_14PERECENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDV_14PERECENTNull() {
                this[this.tableGALSARIX.PDV_14PERECENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDV_7PERECENTNull() {
                return this.IsNull(this.tableGALSARIX.PDV_7PERECENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDV_7PERECENTNull() {
                this[this.tableGALSARIX.PDV_7PERECENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDV_20PERECENTNull() {
                return this.IsNull(this.tableGALSARIX.PDV_20PERECENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDV_20PERECENTNull() {
                this[this.tableGALSARIX.PDV_20PERECENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFCODENull() {
                return this.IsNull(this.tableGALSARIX.FCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFCODENull() {
                this[this.tableGALSARIX.FCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWARRANTNull() {
                return this.IsNull(this.tableGALSARIX.WARRANTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWARRANTNull() {
                this[this.tableGALSARIX.WARRANTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTTNNUMNull() {
                return this.IsNull(this.tableGALSARIX.TTNNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTTNNUMNull() {
                this[this.tableGALSARIX.TTNNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDEPTNull() {
                return this.IsNull(this.tableGALSARIX.SDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDEPTNull() {
                this[this.tableGALSARIX.SDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSERVICECODENull() {
                return this.IsNull(this.tableGALSARIX.SERVICECODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSERVICECODENull() {
                this[this.tableGALSARIX.SERVICECODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGUIDNull() {
                return this.IsNull(this.tableGALSARIX.GUIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGUIDNull() {
                this[this.tableGALSARIX.GUIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOWNEREDRPOUNull() {
                return this.IsNull(this.tableGALSARIX.OWNEREDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOWNEREDRPOUNull() {
                this[this.tableGALSARIX.OWNEREDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBDEPTNull() {
                return this.IsNull(this.tableGALSARIX.BDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBDEPTNull() {
                this[this.tableGALSARIX.BDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHASATTACHNull() {
                return this.IsNull(this.tableGALSARIX.HASATTACHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHASATTACHNull() {
                this[this.tableGALSARIX.HASATTACHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFINE_ACCNull() {
                return this.IsNull(this.tableGALSARIX.FINE_ACCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFINE_ACCNull() {
                this[this.tableGALSARIX.FINE_ACCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSMKOR_N1Null() {
                return this.IsNull(this.tableGALSARIX.SMKOR_N1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSMKOR_N1Null() {
                this[this.tableGALSARIX.SMKOR_N1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSMKOR_DATENull() {
                return this.IsNull(this.tableGALSARIX.SMKOR_DATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSMKOR_DATENull() {
                this[this.tableGALSARIX.SMKOR_DATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHBTAG_CODENull() {
                return this.IsNull(this.tableGALSARIX.HBTAG_CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHBTAG_CODENull() {
                this[this.tableGALSARIX.HBTAG_CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHBTAG_NAMENull() {
                return this.IsNull(this.tableGALSARIX.HBTAG_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHBTAG_NAMENull() {
                this[this.tableGALSARIX.HBTAG_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNNUMNull() {
                return this.IsNull(this.tableGALSARIX.SIGNNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNNUMNull() {
                this[this.tableGALSARIX.SIGNNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTORAGE_NUMNull() {
                return this.IsNull(this.tableGALSARIX.STORAGE_NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTORAGE_NUMNull() {
                this[this.tableGALSARIX.STORAGE_NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTORAGE_NAMENull() {
                return this.IsNull(this.tableGALSARIX.STORAGE_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTORAGE_NAMENull() {
                this[this.tableGALSARIX.STORAGE_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIDESIGNNull() {
                return this.IsNull(this.tableGALSARIX.SIDESIGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIDESIGNNull() {
                this[this.tableGALSARIX.SIDESIGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPN_SIGNENull() {
                return this.IsNull(this.tableGALSARIX.PN_SIGNEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPN_SIGNENull() {
                this[this.tableGALSARIX.PN_SIGNEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPTNEDRPOUNull() {
                return this.IsNull(this.tableGALSARIX.PTNEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPTNEDRPOUNull() {
                this[this.tableGALSARIX.PTNEDRPOUColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CMPLRSTRow : global::System.Data.DataRow {

            private CMPLRSTDataTable tableCMPLRST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CMPLRSTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableCMPLRST = ((CMPLRSTDataTable)(this.Table));
            }

            public long AKTCODE {
                get {
                    try {
                        return ((long)(this[this.tableCMPLRST.AKTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AKTCODE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.AKTCODEColumn] = value;
                }
            }

            public long NNCODE {
                get {
                    try {
                        return ((long)(this[this.tableCMPLRST.NNCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNCODE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.NNCODEColumn] = value;
                }
            }

            public long RFCODE {
                get {
                    try {
                        return ((long)(this[this.tableCMPLRST.RFCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RFCODE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.RFCODEColumn] = value;
                }
            }

            public long RSNAKCODE {
                get {
                    try {
                        return ((long)(this[this.tableCMPLRST.RSNAKCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSNAKCODE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.RSNAKCODEColumn] = value;
                }
            }

            public global::System.DateTime AKTDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCMPLRST.AKTDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AKTDATE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.AKTDATEColumn] = value;
                }
            }

            public string AKTNUM {
                get {
                    try {
                        return ((string)(this[this.tableCMPLRST.AKTNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AKTNUM\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.AKTNUMColumn] = value;
                }
            }

            public global::System.DateTime NNDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCMPLRST.NNDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNDATE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.NNDATEColumn] = value;
                }
            }

            public string NNNUM {
                get {
                    try {
                        return ((string)(this[this.tableCMPLRST.NNNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNNUM\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.NNNUMColumn] = value;
                }
            }

            public global::System.DateTime RFDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCMPLRST.RFDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RFDATE\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.RFDATEColumn] = value;
                }
            }

            public string RFNUM {
                get {
                    try {
                        return ((string)(this[this.tableCMPLRST.RFNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RFNUM\' в таблице \'CMPLRST\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableCMPLRST.RFNUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAKTCODENull() {
                return this.IsNull(this.tableCMPLRST.AKTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAKTCODENull() {
                this[this.tableCMPLRST.AKTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNCODENull() {
                return this.IsNull(this.tableCMPLRST.NNCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNCODENull() {
                this[this.tableCMPLRST.NNCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRFCODENull() {
                return this.IsNull(this.tableCMPLRST.RFCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRFCODENull() {
                this[this.tableCMPLRST.RFCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSNAKCODENull() {
                return this.IsNull(this.tableCMPLRST.RSNAKCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSNAKCODENull() {
                this[this.tableCMPLRST.RSNAKCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAKTDATENull() {
                return this.IsNull(this.tableCMPLRST.AKTDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAKTDATENull() {
                this[this.tableCMPLRST.AKTDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAKTNUMNull() {
                return this.IsNull(this.tableCMPLRST.AKTNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAKTNUMNull() {
                this[this.tableCMPLRST.AKTNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNDATENull() {
                return this.IsNull(this.tableCMPLRST.NNDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNDATENull() {
                this[this.tableCMPLRST.NNDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNNUMNull() {
                return this.IsNull(this.tableCMPLRST.NNNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNNUMNull() {
                this[this.tableCMPLRST.NNNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRFDATENull() {
                return this.IsNull(this.tableCMPLRST.RFDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRFDATENull() {
                this[this.tableCMPLRST.RFDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRFNUMNull() {
                return this.IsNull(this.tableCMPLRST.RFNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRFNUMNull() {
                this[this.tableCMPLRST.RFNUMColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MONOPERSRow : global::System.Data.DataRow {

            private MONOPERSDataTable tableMONOPERS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal MONOPERSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableMONOPERS = ((MONOPERSDataTable)(this.Table));
            }

            public int CNT {
                get {
                    try {
                        return ((int)(this[this.tableMONOPERS.CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CNT\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.CNTColumn] = value;
                }
            }

            public string SDOCNAME {
                get {
                    try {
                        return ((string)(this[this.tableMONOPERS.SDOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCNAME\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.SDOCNAMEColumn] = value;
                }
            }

            public int RISTTCODE {
                get {
                    try {
                        return ((int)(this[this.tableMONOPERS.RISTTCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RISTTCODE\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.RISTTCODEColumn] = value;
                }
            }

            public int ROUTE {
                get {
                    try {
                        return ((int)(this[this.tableMONOPERS.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.ROUTEColumn] = value;
                }
            }

            public int SDOCTYPE {
                get {
                    try {
                        return ((int)(this[this.tableMONOPERS.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.SDOCTYPEColumn] = value;
                }
            }

            public int XCHGCODE {
                get {
                    try {
                        return ((int)(this[this.tableMONOPERS.XCHGCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'XCHGCODE\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.XCHGCODEColumn] = value;
                }
            }

            public string XCHGNAME {
                get {
                    try {
                        return ((string)(this[this.tableMONOPERS.XCHGNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'XCHGNAME\' в таблице \'MONOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableMONOPERS.XCHGNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCNTNull() {
                return this.IsNull(this.tableMONOPERS.CNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCNTNull() {
                this[this.tableMONOPERS.CNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCNAMENull() {
                return this.IsNull(this.tableMONOPERS.SDOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCNAMENull() {
                this[this.tableMONOPERS.SDOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRISTTCODENull() {
                return this.IsNull(this.tableMONOPERS.RISTTCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRISTTCODENull() {
                this[this.tableMONOPERS.RISTTCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableMONOPERS.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableMONOPERS.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableMONOPERS.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableMONOPERS.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsXCHGCODENull() {
                return this.IsNull(this.tableMONOPERS.XCHGCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetXCHGCODENull() {
                this[this.tableMONOPERS.XCHGCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsXCHGNAMENull() {
                return this.IsNull(this.tableMONOPERS.XCHGNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetXCHGNAMENull() {
                this[this.tableMONOPERS.XCHGNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PTNOPERSRow : global::System.Data.DataRow {

            private PTNOPERSDataTable tablePTNOPERS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PTNOPERSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePTNOPERS = ((PTNOPERSDataTable)(this.Table));
            }

            public string PTNEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tablePTNOPERS.PTNEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PTNEDRPOU\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.PTNEDRPOUColumn] = value;
                }
            }

            public string PTNNAME {
                get {
                    try {
                        return ((string)(this[this.tablePTNOPERS.PTNNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PTNNAME\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.PTNNAMEColumn] = value;
                }
            }

            public int CNT {
                get {
                    try {
                        return ((int)(this[this.tablePTNOPERS.CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CNT\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.CNTColumn] = value;
                }
            }

            public int ROUTE {
                get {
                    try {
                        return ((int)(this[this.tablePTNOPERS.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.ROUTEColumn] = value;
                }
            }

            public string SDOCNAME {
                get {
                    try {
                        return ((string)(this[this.tablePTNOPERS.SDOCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCNAME\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.SDOCNAMEColumn] = value;
                }
            }

            public int SDOCTYPE {
                get {
                    try {
                        return ((int)(this[this.tablePTNOPERS.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'PTNOPERS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePTNOPERS.SDOCTYPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPTNEDRPOUNull() {
                return this.IsNull(this.tablePTNOPERS.PTNEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPTNEDRPOUNull() {
                this[this.tablePTNOPERS.PTNEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPTNNAMENull() {
                return this.IsNull(this.tablePTNOPERS.PTNNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPTNNAMENull() {
                this[this.tablePTNOPERS.PTNNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCNTNull() {
                return this.IsNull(this.tablePTNOPERS.CNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCNTNull() {
                this[this.tablePTNOPERS.CNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tablePTNOPERS.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tablePTNOPERS.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCNAMENull() {
                return this.IsNull(this.tablePTNOPERS.SDOCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCNAMENull() {
                this[this.tablePTNOPERS.SDOCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tablePTNOPERS.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tablePTNOPERS.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class REPCOUNTSRow : global::System.Data.DataRow {

            private REPCOUNTSDataTable tableREPCOUNTS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal REPCOUNTSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableREPCOUNTS = ((REPCOUNTSDataTable)(this.Table));
            }

            public int CNT {
                get {
                    try {
                        return ((int)(this[this.tableREPCOUNTS.CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CNT\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.CNTColumn] = value;
                }
            }

            public int SDOCTYPE {
                get {
                    try {
                        return ((int)(this[this.tableREPCOUNTS.SDOCTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SDOCTYPE\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.SDOCTYPEColumn] = value;
                }
            }

            public int STATE {
                get {
                    try {
                        return ((int)(this[this.tableREPCOUNTS.STATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATE\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.STATEColumn] = value;
                }
            }

            public short ISINPROC {
                get {
                    try {
                        return ((short)(this[this.tableREPCOUNTS.ISINPROCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISINPROC\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.ISINPROCColumn] = value;
                }
            }

            public int ERR {
                get {
                    try {
                        return ((int)(this[this.tableREPCOUNTS.ERRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ERR\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.ERRColumn] = value;
                }
            }

            public int ROUTE {
                get {
                    try {
                        return ((int)(this[this.tableREPCOUNTS.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'REPCOUNTS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableREPCOUNTS.ROUTEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCNTNull() {
                return this.IsNull(this.tableREPCOUNTS.CNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCNTNull() {
                this[this.tableREPCOUNTS.CNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSDOCTYPENull() {
                return this.IsNull(this.tableREPCOUNTS.SDOCTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSDOCTYPENull() {
                this[this.tableREPCOUNTS.SDOCTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATENull() {
                return this.IsNull(this.tableREPCOUNTS.STATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATENull() {
                this[this.tableREPCOUNTS.STATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISINPROCNull() {
                return this.IsNull(this.tableREPCOUNTS.ISINPROCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISINPROCNull() {
                this[this.tableREPCOUNTS.ISINPROCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsERRNull() {
                return this.IsNull(this.tableREPCOUNTS.ERRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetERRNull() {
                this[this.tableREPCOUNTS.ERRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableREPCOUNTS.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableREPCOUNTS.ROUTEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RSTCOUNTRow : global::System.Data.DataRow {

            private RSTCOUNTDataTable tableRSTCOUNT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal RSTCOUNTRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableRSTCOUNT = ((RSTCOUNTDataTable)(this.Table));
            }

            public int CNT {
                get {
                    try {
                        return ((int)(this[this.tableRSTCOUNT.CNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CNT\' в таблице \'RSTCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRSTCOUNT.CNTColumn] = value;
                }
            }

            public string RSTSTT {
                get {
                    try {
                        return ((string)(this[this.tableRSTCOUNT.RSTSTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RSTSTT\' в таблице \'RSTCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRSTCOUNT.RSTSTTColumn] = value;
                }
            }

            public string ROUTE {
                get {
                    try {
                        return ((string)(this[this.tableRSTCOUNT.ROUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROUTE\' в таблице \'RSTCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRSTCOUNT.ROUTEColumn] = value;
                }
            }

            public string PDAY {
                get {
                    try {
                        return ((string)(this[this.tableRSTCOUNT.PDAYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDAY\' в таблице \'RSTCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRSTCOUNT.PDAYColumn] = value;
                }
            }

            public string PMONTH {
                get {
                    try {
                        return ((string)(this[this.tableRSTCOUNT.PMONTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PMONTH\' в таблице \'RSTCOUNT\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableRSTCOUNT.PMONTHColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCNTNull() {
                return this.IsNull(this.tableRSTCOUNT.CNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCNTNull() {
                this[this.tableRSTCOUNT.CNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRSTSTTNull() {
                return this.IsNull(this.tableRSTCOUNT.RSTSTTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRSTSTTNull() {
                this[this.tableRSTCOUNT.RSTSTTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROUTENull() {
                return this.IsNull(this.tableRSTCOUNT.ROUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROUTENull() {
                this[this.tableRSTCOUNT.ROUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDAYNull() {
                return this.IsNull(this.tableRSTCOUNT.PDAYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDAYNull() {
                this[this.tableRSTCOUNT.PDAYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPMONTHNull() {
                return this.IsNull(this.tableRSTCOUNT.PMONTHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPMONTHNull() {
                this[this.tableRSTCOUNT.PMONTHColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class GALSARIXRowChangeEvent : global::System.EventArgs {

            private GALSARIXRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GALSARIXRowChangeEvent(GALSARIXRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public GALSARIXRow Row {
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
        public class CMPLRSTRowChangeEvent : global::System.EventArgs {

            private CMPLRSTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CMPLRSTRowChangeEvent(CMPLRSTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CMPLRSTRow Row {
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
        public class MONOPERSRowChangeEvent : global::System.EventArgs {

            private MONOPERSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public MONOPERSRowChangeEvent(MONOPERSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public MONOPERSRow Row {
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
        public class PTNOPERSRowChangeEvent : global::System.EventArgs {

            private PTNOPERSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PTNOPERSRowChangeEvent(PTNOPERSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PTNOPERSRow Row {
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
        public class REPCOUNTSRowChangeEvent : global::System.EventArgs {

            private REPCOUNTSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public REPCOUNTSRowChangeEvent(REPCOUNTSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public REPCOUNTSRow Row {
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
        public class RSTCOUNTRowChangeEvent : global::System.EventArgs {

            private RSTCOUNTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public RSTCOUNTRowChangeEvent(RSTCOUNTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RSTCOUNTRow Row {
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
