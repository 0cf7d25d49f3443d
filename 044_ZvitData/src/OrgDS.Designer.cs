namespace ZvitData {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("OrgDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class OrgDS : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ORGDataTable : global::System.Data.TypedTableBase<ORGRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDSPR = base.Columns["IDSPR"];
                this.columnFIRM = base.Columns["FIRM"];
                this.columnEDRPOU = base.Columns["EDRPOU"];
                this.columnSHORTNAME = base.Columns["SHORTNAME"];
                this.columnNAME = base.Columns["NAME"];
                this.columnSHORTLAT = base.Columns["SHORTLAT"];
                this.columnJUR = base.Columns["JUR"];
                this.columnDELETED = base.Columns["DELETED"];
                this.columnREGTAXDATE = base.Columns["REGTAXDATE"];
                this.columnREGTAXNUM = base.Columns["REGTAXNUM"];
                this.columnGETTAXDATE = base.Columns["GETTAXDATE"];
                this.columnINDTAXNUM = base.Columns["INDTAXNUM"];
                this.columnCODENDS = base.Columns["CODENDS"];
                this.columnTAXINSPNUM = base.Columns["TAXINSPNUM"];
                this.columnOLDTAXINSP = base.Columns["OLDTAXINSP"];
                this.columnGOVREG = base.Columns["GOVREG"];
                this.columnGOVREGDATE = base.Columns["GOVREGDATE"];
                this.columnGOVREGNUM = base.Columns["GOVREGNUM"];
                this.columnPROPERTY = base.Columns["PROPERTY"];
                this.columnORGLEGAL = base.Columns["ORGLEGAL"];
                this.columnACTIVITY = base.Columns["ACTIVITY"];
                this.columnSUBORD = base.Columns["SUBORD"];
                this.columnHIGHEREDRPOU = base.Columns["HIGHEREDRPOU"];
                this.columnFINANC = base.Columns["FINANC"];
                this.columnADMIN = base.Columns["ADMIN"];
                this.columnSTATFUND = base.Columns["STATFUND"];
                this.columnENTQTY = base.Columns["ENTQTY"];
                this.columnINSURNUM = base.Columns["INSURNUM"];
                this.columnINSURFNDNUM = base.Columns["INSURFNDNUM"];
                this.columnISSUES = base.Columns["ISSUES"];
                this.columnWATER = base.Columns["WATER"];
                this.columnUNEMPNUM = base.Columns["UNEMPNUM"];
                this.columnKOATYY = base.Columns["KOATYY"];
                this.columnLEADINDTAX = base.Columns["LEADINDTAX"];
                this.columnLEADFIO = base.Columns["LEADFIO"];
                this.columnLEADTELW = base.Columns["LEADTELW"];
                this.columnLEADTELH = base.Columns["LEADTELH"];
                this.columnLEADTELADD = base.Columns["LEADTELADD"];
                this.columnCHIEFACCINDTAX = base.Columns["CHIEFACCINDTAX"];
                this.columnCHIEFACCFIO = base.Columns["CHIEFACCFIO"];
                this.columnCHIEFACCTELW = base.Columns["CHIEFACCTELW"];
                this.columnCHIEFACCTELH = base.Columns["CHIEFACCTELH"];
                this.columnCHIEFACCTELADD = base.Columns["CHIEFACCTELADD"];
                this.columnINSURFNDACCNUM = base.Columns["INSURFNDACCNUM"];
                this.columnKEY = base.Columns["KEY"];
                this.columnDATEBEG = base.Columns["DATEBEG"];
                this.columnCLOSEDDATE = base.Columns["CLOSEDDATE"];
                this.columnFORMPART = base.Columns["FORMPART"];
                this.columnOKONX = base.Columns["OKONX"];
                this.columnNOTPR = base.Columns["NOTPR"];
                this.columnPLATPHISPRED = base.Columns["PLATPHISPRED"];
                this.columnPLATPHISSOVM = base.Columns["PLATPHISSOVM"];
                this.columnPLATSP = base.Columns["PLATSP"];
                this.columnPLATSG1 = base.Columns["PLATSG1"];
                this.columnPLATSG2 = base.Columns["PLATSG2"];
                this.columnNOTPLATNDS = base.Columns["NOTPLATNDS"];
                this.columnMONTHNDS = base.Columns["MONTHNDS"];
                this.columnKVARTNDS = base.Columns["KVARTNDS"];
                this.columnPLATMM = base.Columns["PLATMM"];
                this.columnPLATT = base.Columns["PLATT"];
                this.columnPLATEN = base.Columns["PLATEN"];
                this.columnDEFREKV1 = base.Columns["DEFREKV1"];
                this.columnDEFREKV2 = base.Columns["DEFREKV2"];
                this.columnIDFOLDER = base.Columns["IDFOLDER"];
                this.columnDATEUPDATE = base.Columns["DATEUPDATE"];
                this.columnDATEAISRPP = base.Columns["DATEAISRPP"];
                this.columnTAXER = base.Columns["TAXER"];
                this.columnNOTES = base.Columns["NOTES"];
                this.columnREGION = base.Columns["REGION"];
                this.columnNUM = base.Columns["NUM"];
                this.columnKVK = base.Columns["KVK"];
                this.columnKTVK = base.Columns["KTVK"];
                this.columnDKUD = base.Columns["DKUD"];
                this.columnLEADPOS = base.Columns["LEADPOS"];
                this.columnCHIEFACCPOS = base.Columns["CHIEFACCPOS"];
                this.columnGOVPART = base.Columns["GOVPART"];
                this.columnKVED = base.Columns["KVED"];
                this.columnSECRET = base.Columns["SECRET"];
                this.columnIND_N = base.Columns["IND_N"];
                this.columnKAZ = base.Columns["KAZ"];
                this.columnNAUKA = base.Columns["NAUKA"];
                this.columnPRIKAZ = base.Columns["PRIKAZ"];
                this.columnPROW = base.Columns["PROW"];
                this.columnREG = base.Columns["REG"];
                this.columnREGN = base.Columns["REGN"];
                this.columnSECR = base.Columns["SECR"];
                this.columnSOB1 = base.Columns["SOB1"];
                this.columnSTRAT = base.Columns["STRAT"];
                this.columnUPR = base.Columns["UPR"];
                this.columnMPDEP = base.Columns["MPDEP"];
                this.columnMPDIR = base.Columns["MPDIR"];
                this.columnMPBRANCH = base.Columns["MPBRANCH"];
                this.columnDKU = base.Columns["DKU"];
                this.columnORGSTATUS = base.Columns["ORGSTATUS"];
                this.columnZVITCATEGORY = base.Columns["ZVITCATEGORY"];
                this.columnFULLADDRES = base.Columns["FULLADDRES"];
                this.columnKMPLCODE = base.Columns["KMPLCODE"];
                this.columnDEPT = base.Columns["DEPT"];
                this.columnKNTYPE = base.Columns["KNTYPE"];
                this.columnSTATUTE = base.Columns["STATUTE"];
                this.columnREGDATESTATUTE = base.Columns["REGDATESTATUTE"];
                this.columnAVENUMBERS = base.Columns["AVENUMBERS"];
                this.columnFILENAMESTATUTE = base.Columns["FILENAMESTATUTE"];
                this.columnSRK = base.Columns["SRK"];
                this.columnHIGHERDEPT = base.Columns["HIGHERDEPT"];
                this.columnFREE = base.Columns["FREE"];
                this.columnCODE_HBMPDEP = base.Columns["CODE_HBMPDEP"];
                this.columnCODE_HBMPDIR = base.Columns["CODE_HBMPDIR"];
                this.columnCODE_HBMPBRANCH = base.Columns["CODE_HBMPBRANCH"];
                this.columnFLAGTRANSM = base.Columns["FLAGTRANSM"];
                this.columnCONTRSIGN = base.Columns["CONTRSIGN"];
                this.columnDUMMY_CODE = base.Columns["DUMMY_CODE"];
                this.columnGOVREGNAME = base.Columns["GOVREGNAME"];
                this.columnPROPERTYNAME = base.Columns["PROPERTYNAME"];
                this.columnORGLEGALNAME = base.Columns["ORGLEGALNAME"];
                this.columnACTIVITYNAME = base.Columns["ACTIVITYNAME"];
                this.columnFINANCNAME = base.Columns["FINANCNAME"];
                this.columnKVKNAME = base.Columns["KVKNAME"];
                this.columnKTVKNAME = base.Columns["KTVKNAME"];
                this.columnADMINNAME = base.Columns["ADMINNAME"];
                this.columnTAXINSPNAME = base.Columns["TAXINSPNAME"];
                this.columnKVEDNAME = base.Columns["KVEDNAME"];
                this.columnISSUENAME = base.Columns["ISSUENAME"];
                this.columnTCDNUM = base.Columns["TCDNUM"];
                this.columnDCZNUM = base.Columns["DCZNUM"];
                this.columnCATPLATNUM = base.Columns["CATPLATNUM"];
                this.columnOSONUM = base.Columns["OSONUM"];
                this.columnPFUDEPT = base.Columns["PFUDEPT"];
                this.columnPFUPILG = base.Columns["PFUPILG"];
                this.columnPFUNUM = base.Columns["PFUNUM"];
                this.columnTCDNAME = base.Columns["TCDNAME"];
                this.columnDCZNAME = base.Columns["DCZNAME"];
                this.columnPFUNAME = base.Columns["PFUNAME"];
                this.columnPLATNAME = base.Columns["PLATNAME"];
                this.columnOSONAME = base.Columns["OSONAME"];
                this.columnPFURESP = base.Columns["PFURESP"];
                this.columnKVEDNUM = base.Columns["KVEDNUM"];
                this.columnTAXINSP = base.Columns["TAXINSP"];
                this.columnORGLEGALNUM = base.Columns["ORGLEGALNUM"];
                this.columnFSSNUM = base.Columns["FSSNUM"];
                this.columnFSSNAME = base.Columns["FSSNAME"];
                this.columnKOATUUNAME = base.Columns["KOATUUNAME"];
                this.columnPFUOTVINN = base.Columns["PFUOTVINN"];
                this.columnPFUOTVFIO = base.Columns["PFUOTVFIO"];
                this.columnTAXINSPEDRPOU = base.Columns["TAXINSPEDRPOU"];
                this.columnIMGPREDSTAMP = base.Columns["IMGPREDSTAMP"];
                this.columnIMGBUHSIGN = base.Columns["IMGBUHSIGN"];
                this.columnIMGDIRSIGN = base.Columns["IMGDIRSIGN"];
                this.columnBROSPNUM = base.Columns["BROSPNUM"];
                this.columnMULTISEND = base.Columns["MULTISEND"];
                this.columnORG_TYPE_TELDANEX = base.Columns["ORG_TYPE_TELDANEX"];
                this.columnPROF_RISK_PCT = base.Columns["PROF_RISK_PCT"];
                this.columnPROF_RISK = base.Columns["PROF_RISK"];
                this.columnMAINORGSEND = base.Columns["MAINORGSEND"];
                this.columnMAINORGMAIL = base.Columns["MAINORGMAIL"];
                this.columnMAINORGXCHGSERT = base.Columns["MAINORGXCHGSERT"];
                this.columnDEPTPDR = base.Columns["DEPTPDR"];
                this.columnCHILDORGSEND = base.Columns["CHILDORGSEND"];
                this.columnBANKFINID = base.Columns["BANKFINID"];
                this.columnISGOVORG = base.Columns["ISGOVORG"];
                this.columnGOVTYPE = base.Columns["GOVTYPE"];
                this.columnGOVDEPT = base.Columns["GOVDEPT"];
                this.columnUSESDOMAIL = base.Columns["USESDOMAIL"];
                this.columnPROCPTAX = base.Columns["PROCPTAX"];
                this.columnDCZADR = base.Columns["DCZADR"];
                this.columnUSESHORTCURRENCY = base.Columns["USESHORTCURRENCY"];
                this.columnHIGHERORGNAME = base.Columns["HIGHERORGNAME"];
                this.columnISDEPT = base.Columns["ISDEPT"];
                this.columnBANKFINTYPE = base.Columns["BANKFINTYPE"];
                this.columnPFUOGU = base.Columns["PFUOGU"];
                this.columnPFUOGUNAME = base.Columns["PFUOGUNAME"];
                this.columnRESIDENT = base.Columns["RESIDENT"];
                this.columnVUPL_ZP1 = base.Columns["VUPL_ZP1"];
                this.columnVUPL_ZP2 = base.Columns["VUPL_ZP2"];
                this.columnTAXINSPNUMFIN = base.Columns["TAXINSPNUMFIN"];
                this.columnTAXINSPNAMEFIN = base.Columns["TAXINSPNAMEFIN"];
                this.columnPRINTIMGSIGN = base.Columns["PRINTIMGSIGN"];
                this.columnDFCHECK = base.Columns["DFCHECK"];
                this.columnINDFOP = base.Columns["INDFOP"];
                this.columnORGMAIN = base.Columns["ORGMAIN"];
                this.columnMAINORGSHORTNAME = base.Columns["MAINORGSHORTNAME"];
                this.columnMFOFSS = base.Columns["MFOFSS"];
                this.columnACCFSS = base.Columns["ACCFSS"];
                this.columnNNSIGNERCHECK = base.Columns["NNSIGNERCHECK"];
                this.columnAUTOEXPORTPDF = base.Columns["AUTOEXPORTPDF"];
                this.columnPDFEXPPATH = base.Columns["PDFEXPPATH"];
                this.columnPDFEXPORTINTERVAL = base.Columns["PDFEXPORTINTERVAL"];
                this.columnIMGNNSTAMP = base.Columns["IMGNNSTAMP"];
                this.columnIMGNNSTAMPBZ = base.Columns["IMGNNSTAMPBZ"];
                this.columnIMGBUHSIGNBZ = base.Columns["IMGBUHSIGNBZ"];
                this.columnIMGDIRSIGNBZ = base.Columns["IMGDIRSIGNBZ"];
                this.columnIMGPREDSTAMPBZ = base.Columns["IMGPREDSTAMPBZ"];
                this.columnBINARIZEIMG = base.Columns["BINARIZEIMG"];
                this.columnCDOCCNTUSR = base.Columns["CDOCCNTUSR"];
                this.columnACCNUM_NDS = base.Columns["ACCNUM_NDS"];
                this.columnREGLIMITHIDE = base.Columns["REGLIMITHIDE"];
                this.columnSINGLETAX_GRP = base.Columns["SINGLETAX_GRP"];
                this.columnFSSTVPNUM = base.Columns["FSSTVPNUM"];
                this.columnUSE_MAIN_NAME = base.Columns["USE_MAIN_NAME"];
                this.columnEXCISESPOILERHIDE = base.Columns["EXCISESPOILERHIDE"];
                this.columnREG_MIVENO_ONLINE = base.Columns["REG_MIVENO_ONLINE"];
                this.columnACCNUM = base.Columns["ACCNUM"];
                this.columnACTUALPACT = base.Columns["ACTUALPACT"];
                this.columnACTUALREPORT = base.Columns["ACTUALREPORT"];
                this.columnALLOWGRPREJECT = base.Columns["ALLOWGRPREJECT"];
                this.columnAPTHRD = base.Columns["APTHRD"];
                this.columnARCHIVEPATH = base.Columns["ARCHIVEPATH"];
                this.columnARCHIVEPER = base.Columns["ARCHIVEPER"];
                this.columnARCHIVESAVE = base.Columns["ARCHIVESAVE"];
                this.columnCHILDCOUNT = base.Columns["CHILDCOUNT"];
                this.columnDFDENIED = base.Columns["DFDENIED"];
                this.columnDFINVITESHOWN = base.Columns["DFINVITESHOWN"];
                this.columnDFINVITETASK = base.Columns["DFINVITETASK"];
                this.columnDRAGMET = base.Columns["DRAGMET"];
                this.columnDRAGMETDATE = base.Columns["DRAGMETDATE"];
                this.columnEXPDATE = base.Columns["EXPDATE"];
                this.columnEXPNUM = base.Columns["EXPNUM"];
                this.columnKISE = base.Columns["KISE"];
                this.columnKVKMB = base.Columns["KVKMB"];
                this.columnLASTFOLDER = base.Columns["LASTFOLDER"];
                this.columnLDATE = base.Columns["LDATE"];
                this.columnLOWEDKPRIORITY = base.Columns["LOWEDKPRIORITY"];
                this.columnLPERDATE = base.Columns["LPERDATE"];
                this.columnLPERTYPE = base.Columns["LPERTYPE"];
                this.columnMOBISIGN = base.Columns["MOBISIGN"];
                this.columnNNSWITCHIT = base.Columns["NNSWITCHIT"];
                this.columnNNSWITCHRT = base.Columns["NNSWITCHRT"];
                this.columnPFUOTV = base.Columns["PFUOTV"];
                this.columnPLATNUM = base.Columns["PLATNUM"];
                this.columnREQACCOUNTANT = base.Columns["REQACCOUNTANT"];
                this.columnREQSEALCOMPANY = base.Columns["REQSEALCOMPANY"];
                this.columnROWCNTRNN = base.Columns["ROWCNTRNN"];
                this.columnRTFTMPLAUTOIMP = base.Columns["RTFTMPLAUTOIMP"];
                this.columnSEND_EDC_INFO = base.Columns["SEND_EDC_INFO"];
                this.columnSEND_PARTNER_IFREG = base.Columns["SEND_PARTNER_IFREG"];
                this.columnSENDPFUTODPS = base.Columns["SENDPFUTODPS"];
                this.columnSIGNBUH = base.Columns["SIGNBUH"];
                this.columnSIGNKEYTYPE = base.Columns["SIGNKEYTYPE"];
                this.columnSIGNPRED = base.Columns["SIGNPRED"];
                this.columnSINGLETAX = base.Columns["SINGLETAX"];
                this.columnSTATCD = base.Columns["STATCD"];
                this.columnSYNC = base.Columns["SYNC"];
                this.columnFLAGS = base.Columns["FLAGS"];
                this.columnDATA = base.Columns["DATA"];
                this.columnALLOWSWINEDUSRCONF = base.Columns["ALLOWSWINEDUSRCONF"];
                this.columnPRINTIMGSTAMP = base.Columns["PRINTIMGSTAMP"];
                this.columnRTFSIGNERCHECK = base.Columns["RTFSIGNERCHECK"];
                this.columnSIGNSTAMPSTRONG = base.Columns["SIGNSTAMPSTRONG"];
                this.columnFSSUACCNUM = base.Columns["FSSUACCNUM"];
                this.columnFSSUNUM = base.Columns["FSSUNUM"];
                this.columnFSSUACC = base.Columns["FSSUACC"];
                this.columnFSSUMFO = base.Columns["FSSUMFO"];
                this.columnFSSUBANKNAME = base.Columns["FSSUBANKNAME"];
                this.columnFSSUNAME = base.Columns["FSSUNAME"];
                this.columnEXCISENUM = base.Columns["EXCISENUM"];
                this.columnEXCISENAME = base.Columns["EXCISENAME"];
                this.columnLEADLASTNAME = base.Columns["LEADLASTNAME"];
                this.columnLEADNAME = base.Columns["LEADNAME"];
                this.columnLEADPATRONYM = base.Columns["LEADPATRONYM"];
                this.columnCHIEFACCLASTNAME = base.Columns["CHIEFACCLASTNAME"];
                this.columnCHIEFACCNAME = base.Columns["CHIEFACCNAME"];
                this.columnCHIEFACCPATRONYM = base.Columns["CHIEFACCPATRONYM"];
                this.columnRROSIGNERCHECK = base.Columns["RROSIGNERCHECK"];
                this.columnPRINTNAMEPARTNER = base.Columns["PRINTNAMEPARTNER"];
                this.columnISRATEVAT = base.Columns["ISRATEVAT"];
                this.columnISRATEEXCISE = base.Columns["ISRATEEXCISE"];
                this.columnRATEVAT = base.Columns["RATEVAT"];
                this.columnRATEEXCISE = base.Columns["RATEEXCISE"];
                this.columnLEI = base.Columns["LEI"];
                this.columnIMGCOMPLOGO = base.Columns["IMGCOMPLOGO"];
                this.columnIMGCOMPLOGOBASE64 = base.Columns["IMGCOMPLOGOBASE64"];
                this.columnKS = base.Columns["KS"];
                this.columnACTSONBASIS = base.Columns["ACTSONBASIS"];
                this.columnKATOTTG = base.Columns["KATOTTG"];
                this.columnKATOTTGNAME = base.Columns["KATOTTGNAME"];
                this.columnOZNKODIF = base.Columns["OZNKODIF"];
                this.columnOZNKOAT = base.Columns["OZNKOAT"];
                this.columnUSEUSERIMAGES = base.Columns["USEUSERIMAGES"];
            }
        }
    }
}

namespace ZvitData {
    public partial class OrgDS : global::System.Data.DataSet {

        private ORGDataTable tableORG;

        private HBLICENSEDataTable tableHBLICENSE;

        private HBLICCONDataTable tableHBLICCON;

        private ABFOLDERSDataTable tableABFOLDERS;

        private CheckedOrgSLDataTable tableCheckedOrgSL;

        private ORGNPFDataTable tableORGNPF;

        private ORGADRDataTable tableORGADR;

        private ORGADRFNDDataTable tableORGADRFND;

        private ORGADRTELDataTable tableORGADRTEL;

        private ORGADRTELFNDDataTable tableORGADRTELFND;

        private ORGBNKDataTable tableORGBNK;

        private ORGFNDDataTable tableORGFND;

        private ORGHISTORYDataTable tableORGHISTORY;

        private OrgShortListDataTable tableOrgShortList;

        private PDFEXPORTPARAMSDataTable tablePDFEXPORTPARAMS;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public OrgDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected OrgDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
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
        public ORGDataTable ORG {
            get {
                return this.tableORG;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBLICENSEDataTable HBLICENSE {
            get {
                return this.tableHBLICENSE;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HBLICCONDataTable HBLICCON {
            get {
                return this.tableHBLICCON;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ABFOLDERSDataTable ABFOLDERS {
            get {
                return this.tableABFOLDERS;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CheckedOrgSLDataTable CheckedOrgSL {
            get {
                return this.tableCheckedOrgSL;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ORGNPFDataTable ORGNPF {
            get {
                return this.tableORGNPF;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ORGADRDataTable ORGADR {
            get {
                return this.tableORGADR;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ORGADRFNDDataTable ORGADRFND {
            get {
                return this.tableORGADRFND;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ORGADRTELDataTable ORGADRTEL {
            get {
                return this.tableORGADRTEL;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ORGADRTELFNDDataTable ORGADRTELFND {
            get {
                return this.tableORGADRTELFND;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ORGBNKDataTable ORGBNK {
            get {
                return this.tableORGBNK;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ORGFNDDataTable ORGFND {
            get {
                return this.tableORGFND;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ORGHISTORYDataTable ORGHISTORY {
            get {
                return this.tableORGHISTORY;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrgShortListDataTable OrgShortList {
            get {
                return this.tableOrgShortList;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PDFEXPORTPARAMSDataTable PDFEXPORTPARAMS {
            get {
                return this.tablePDFEXPORTPARAMS;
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
            OrgDS cln = ((OrgDS)(base.Clone()));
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
            if ((ds.Tables["ORG"] != null)) {
                base.Tables.Add(new ORGDataTable(ds.Tables["ORG"]));
            }
            if ((ds.Tables["HBLICENSE"] != null)) {
                base.Tables.Add(new HBLICENSEDataTable(ds.Tables["HBLICENSE"]));
            }
            if ((ds.Tables["HBLICCON"] != null)) {
                base.Tables.Add(new HBLICCONDataTable(ds.Tables["HBLICCON"]));
            }
            if ((ds.Tables["ABFOLDERS"] != null)) {
                base.Tables.Add(new ABFOLDERSDataTable(ds.Tables["ABFOLDERS"]));
            }
            if ((ds.Tables["CheckedOrgSL"] != null)) {
                base.Tables.Add(new CheckedOrgSLDataTable(ds.Tables["CheckedOrgSL"]));
            }
            if ((ds.Tables["ORGNPF"] != null)) {
                base.Tables.Add(new ORGNPFDataTable(ds.Tables["ORGNPF"]));
            }
            if ((ds.Tables["ORGADR"] != null)) {
                base.Tables.Add(new ORGADRDataTable(ds.Tables["ORGADR"]));
            }
            if ((ds.Tables["ORGADRFND"] != null)) {
                base.Tables.Add(new ORGADRFNDDataTable(ds.Tables["ORGADRFND"]));
            }
            if ((ds.Tables["ORGADRTEL"] != null)) {
                base.Tables.Add(new ORGADRTELDataTable(ds.Tables["ORGADRTEL"]));
            }
            if ((ds.Tables["ORGADRTELFND"] != null)) {
                base.Tables.Add(new ORGADRTELFNDDataTable(ds.Tables["ORGADRTELFND"]));
            }
            if ((ds.Tables["ORGBNK"] != null)) {
                base.Tables.Add(new ORGBNKDataTable(ds.Tables["ORGBNK"]));
            }
            if ((ds.Tables["ORGFND"] != null)) {
                base.Tables.Add(new ORGFNDDataTable(ds.Tables["ORGFND"]));
            }
            if ((ds.Tables["ORGHISTORY"] != null)) {
                base.Tables.Add(new ORGHISTORYDataTable(ds.Tables["ORGHISTORY"]));
            }
            if ((ds.Tables["OrgShortList"] != null)) {
                base.Tables.Add(new OrgShortListDataTable(ds.Tables["OrgShortList"]));
            }
            if ((ds.Tables["PDFEXPORTPARAMS"] != null)) {
                base.Tables.Add(new PDFEXPORTPARAMSDataTable(ds.Tables["PDFEXPORTPARAMS"]));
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
            this.tableORG = ((ORGDataTable)(base.Tables["ORG"]));
            if ((initTable == true)) {
                if ((this.tableORG != null)) {
                    this.tableORG.InitVars();
                }
            }
            this.tableHBLICENSE = ((HBLICENSEDataTable)(base.Tables["HBLICENSE"]));
            if ((initTable == true)) {
                if ((this.tableHBLICENSE != null)) {
                    this.tableHBLICENSE.InitVars();
                }
            }
            this.tableHBLICCON = ((HBLICCONDataTable)(base.Tables["HBLICCON"]));
            if ((initTable == true)) {
                if ((this.tableHBLICCON != null)) {
                    this.tableHBLICCON.InitVars();
                }
            }
            this.tableABFOLDERS = ((ABFOLDERSDataTable)(base.Tables["ABFOLDERS"]));
            if ((initTable == true)) {
                if ((this.tableABFOLDERS != null)) {
                    this.tableABFOLDERS.InitVars();
                }
            }
            this.tableCheckedOrgSL = ((CheckedOrgSLDataTable)(base.Tables["CheckedOrgSL"]));
            if ((initTable == true)) {
                if ((this.tableCheckedOrgSL != null)) {
                    this.tableCheckedOrgSL.InitVars();
                }
            }
            this.tableORGNPF = ((ORGNPFDataTable)(base.Tables["ORGNPF"]));
            if ((initTable == true)) {
                if ((this.tableORGNPF != null)) {
                    this.tableORGNPF.InitVars();
                }
            }
            this.tableORGADR = ((ORGADRDataTable)(base.Tables["ORGADR"]));
            if ((initTable == true)) {
                if ((this.tableORGADR != null)) {
                    this.tableORGADR.InitVars();
                }
            }
            this.tableORGADRFND = ((ORGADRFNDDataTable)(base.Tables["ORGADRFND"]));
            if ((initTable == true)) {
                if ((this.tableORGADRFND != null)) {
                    this.tableORGADRFND.InitVars();
                }
            }
            this.tableORGADRTEL = ((ORGADRTELDataTable)(base.Tables["ORGADRTEL"]));
            if ((initTable == true)) {
                if ((this.tableORGADRTEL != null)) {
                    this.tableORGADRTEL.InitVars();
                }
            }
            this.tableORGADRTELFND = ((ORGADRTELFNDDataTable)(base.Tables["ORGADRTELFND"]));
            if ((initTable == true)) {
                if ((this.tableORGADRTELFND != null)) {
                    this.tableORGADRTELFND.InitVars();
                }
            }
            this.tableORGBNK = ((ORGBNKDataTable)(base.Tables["ORGBNK"]));
            if ((initTable == true)) {
                if ((this.tableORGBNK != null)) {
                    this.tableORGBNK.InitVars();
                }
            }
            this.tableORGFND = ((ORGFNDDataTable)(base.Tables["ORGFND"]));
            if ((initTable == true)) {
                if ((this.tableORGFND != null)) {
                    this.tableORGFND.InitVars();
                }
            }
            this.tableORGHISTORY = ((ORGHISTORYDataTable)(base.Tables["ORGHISTORY"]));
            if ((initTable == true)) {
                if ((this.tableORGHISTORY != null)) {
                    this.tableORGHISTORY.InitVars();
                }
            }
            this.tableOrgShortList = ((OrgShortListDataTable)(base.Tables["OrgShortList"]));
            if ((initTable == true)) {
                if ((this.tableOrgShortList != null)) {
                    this.tableOrgShortList.InitVars();
                }
            }
            this.tablePDFEXPORTPARAMS = ((PDFEXPORTPARAMSDataTable)(base.Tables["PDFEXPORTPARAMS"]));
            if ((initTable == true)) {
                if ((this.tablePDFEXPORTPARAMS != null)) {
                    this.tablePDFEXPORTPARAMS.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "OrgDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/OrgDS.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableORG = new ORGDataTable();
            base.Tables.Add(this.tableORG);
            this.tableHBLICENSE = new HBLICENSEDataTable();
            base.Tables.Add(this.tableHBLICENSE);
            this.tableHBLICCON = new HBLICCONDataTable();
            base.Tables.Add(this.tableHBLICCON);
            this.tableABFOLDERS = new ABFOLDERSDataTable();
            base.Tables.Add(this.tableABFOLDERS);
            this.tableCheckedOrgSL = new CheckedOrgSLDataTable();
            base.Tables.Add(this.tableCheckedOrgSL);
            this.tableORGNPF = new ORGNPFDataTable();
            base.Tables.Add(this.tableORGNPF);
            this.tableORGADR = new ORGADRDataTable();
            base.Tables.Add(this.tableORGADR);
            this.tableORGADRFND = new ORGADRFNDDataTable();
            base.Tables.Add(this.tableORGADRFND);
            this.tableORGADRTEL = new ORGADRTELDataTable();
            base.Tables.Add(this.tableORGADRTEL);
            this.tableORGADRTELFND = new ORGADRTELFNDDataTable();
            base.Tables.Add(this.tableORGADRTELFND);
            this.tableORGBNK = new ORGBNKDataTable();
            base.Tables.Add(this.tableORGBNK);
            this.tableORGFND = new ORGFNDDataTable();
            base.Tables.Add(this.tableORGFND);
            this.tableORGHISTORY = new ORGHISTORYDataTable();
            base.Tables.Add(this.tableORGHISTORY);
            this.tableOrgShortList = new OrgShortListDataTable();
            base.Tables.Add(this.tableOrgShortList);
            this.tablePDFEXPORTPARAMS = new PDFEXPORTPARAMSDataTable();
            base.Tables.Add(this.tablePDFEXPORTPARAMS);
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
            OrgDS ds = new OrgDS();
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

        public delegate void ORGRowChangeEventHandler(object sender, ORGRowChangeEvent e);

        public delegate void HBLICENSERowChangeEventHandler(object sender, HBLICENSERowChangeEvent e);

        public delegate void HBLICCONRowChangeEventHandler(object sender, HBLICCONRowChangeEvent e);

        public delegate void ABFOLDERSRowChangeEventHandler(object sender, ABFOLDERSRowChangeEvent e);

        public delegate void CheckedOrgSLRowChangeEventHandler(object sender, CheckedOrgSLRowChangeEvent e);

        public delegate void ORGNPFRowChangeEventHandler(object sender, ORGNPFRowChangeEvent e);

        public delegate void ORGADRRowChangeEventHandler(object sender, ORGADRRowChangeEvent e);

        public delegate void ORGADRFNDRowChangeEventHandler(object sender, ORGADRFNDRowChangeEvent e);

        public delegate void ORGADRTELRowChangeEventHandler(object sender, ORGADRTELRowChangeEvent e);

        public delegate void ORGADRTELFNDRowChangeEventHandler(object sender, ORGADRTELFNDRowChangeEvent e);

        public delegate void ORGBNKRowChangeEventHandler(object sender, ORGBNKRowChangeEvent e);

        public delegate void ORGFNDRowChangeEventHandler(object sender, ORGFNDRowChangeEvent e);

        public delegate void ORGHISTORYRowChangeEventHandler(object sender, ORGHISTORYRowChangeEvent e);

        public delegate void OrgShortListRowChangeEventHandler(object sender, OrgShortListRowChangeEvent e);

        public delegate void PDFEXPORTPARAMSRowChangeEventHandler(object sender, PDFEXPORTPARAMSRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ORGDataTable : global::System.Data.TypedTableBase<ORGRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDSPR;

            private global::System.Data.DataColumn columnFIRM;

            private global::System.Data.DataColumn columnEDRPOU;

            private global::System.Data.DataColumn columnSHORTNAME;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnSHORTLAT;

            private global::System.Data.DataColumn columnJUR;

            private global::System.Data.DataColumn columnDELETED;

            private global::System.Data.DataColumn columnREGTAXDATE;

            private global::System.Data.DataColumn columnREGTAXNUM;

            private global::System.Data.DataColumn columnGETTAXDATE;

            private global::System.Data.DataColumn columnINDTAXNUM;

            private global::System.Data.DataColumn columnCODENDS;

            private global::System.Data.DataColumn columnTAXINSPNUM;

            private global::System.Data.DataColumn columnOLDTAXINSP;

            private global::System.Data.DataColumn columnGOVREG;

            private global::System.Data.DataColumn columnGOVREGDATE;

            private global::System.Data.DataColumn columnGOVREGNUM;

            private global::System.Data.DataColumn columnPROPERTY;

            private global::System.Data.DataColumn columnORGLEGAL;

            private global::System.Data.DataColumn columnACTIVITY;

            private global::System.Data.DataColumn columnSUBORD;

            private global::System.Data.DataColumn columnHIGHEREDRPOU;

            private global::System.Data.DataColumn columnFINANC;

            private global::System.Data.DataColumn columnADMIN;

            private global::System.Data.DataColumn columnSTATFUND;

            private global::System.Data.DataColumn columnENTQTY;

            private global::System.Data.DataColumn columnINSURNUM;

            private global::System.Data.DataColumn columnINSURFNDNUM;

            private global::System.Data.DataColumn columnISSUES;

            private global::System.Data.DataColumn columnWATER;

            private global::System.Data.DataColumn columnUNEMPNUM;

            private global::System.Data.DataColumn columnKOATYY;

            private global::System.Data.DataColumn columnLEADINDTAX;

            private global::System.Data.DataColumn columnLEADFIO;

            private global::System.Data.DataColumn columnLEADTELW;

            private global::System.Data.DataColumn columnLEADTELH;

            private global::System.Data.DataColumn columnLEADTELADD;

            private global::System.Data.DataColumn columnCHIEFACCINDTAX;

            private global::System.Data.DataColumn columnCHIEFACCFIO;

            private global::System.Data.DataColumn columnCHIEFACCTELW;

            private global::System.Data.DataColumn columnCHIEFACCTELH;

            private global::System.Data.DataColumn columnCHIEFACCTELADD;

            private global::System.Data.DataColumn columnINSURFNDACCNUM;

            private global::System.Data.DataColumn columnKEY;

            private global::System.Data.DataColumn columnDATEBEG;

            private global::System.Data.DataColumn columnCLOSEDDATE;

            private global::System.Data.DataColumn columnFORMPART;

            private global::System.Data.DataColumn columnOKONX;

            private global::System.Data.DataColumn columnNOTPR;

            private global::System.Data.DataColumn columnPLATPHISPRED;

            private global::System.Data.DataColumn columnPLATPHISSOVM;

            private global::System.Data.DataColumn columnPLATSP;

            private global::System.Data.DataColumn columnPLATSG1;

            private global::System.Data.DataColumn columnPLATSG2;

            private global::System.Data.DataColumn columnNOTPLATNDS;

            private global::System.Data.DataColumn columnMONTHNDS;

            private global::System.Data.DataColumn columnKVARTNDS;

            private global::System.Data.DataColumn columnPLATMM;

            private global::System.Data.DataColumn columnPLATT;

            private global::System.Data.DataColumn columnPLATEN;

            private global::System.Data.DataColumn columnDEFREKV1;

            private global::System.Data.DataColumn columnDEFREKV2;

            private global::System.Data.DataColumn columnIDFOLDER;

            private global::System.Data.DataColumn columnDATEUPDATE;

            private global::System.Data.DataColumn columnDATEAISRPP;

            private global::System.Data.DataColumn columnTAXER;

            private global::System.Data.DataColumn columnNOTES;

            private global::System.Data.DataColumn columnREGION;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnKVK;

            private global::System.Data.DataColumn columnKTVK;

            private global::System.Data.DataColumn columnDKUD;

            private global::System.Data.DataColumn columnLEADPOS;

            private global::System.Data.DataColumn columnCHIEFACCPOS;

            private global::System.Data.DataColumn columnGOVPART;

            private global::System.Data.DataColumn columnKVED;

            private global::System.Data.DataColumn columnSECRET;

            private global::System.Data.DataColumn columnIND_N;

            private global::System.Data.DataColumn columnKAZ;

            private global::System.Data.DataColumn columnNAUKA;

            private global::System.Data.DataColumn columnPRIKAZ;

            private global::System.Data.DataColumn columnPROW;

            private global::System.Data.DataColumn columnREG;

            private global::System.Data.DataColumn columnREGN;

            private global::System.Data.DataColumn columnSECR;

            private global::System.Data.DataColumn columnSOB1;

            private global::System.Data.DataColumn columnSTRAT;

            private global::System.Data.DataColumn columnUPR;

            private global::System.Data.DataColumn columnMPDEP;

            private global::System.Data.DataColumn columnMPDIR;

            private global::System.Data.DataColumn columnMPBRANCH;

            private global::System.Data.DataColumn columnDKU;

            private global::System.Data.DataColumn columnORGSTATUS;

            private global::System.Data.DataColumn columnZVITCATEGORY;

            private global::System.Data.DataColumn columnFULLADDRES;

            private global::System.Data.DataColumn columnKMPLCODE;

            private global::System.Data.DataColumn columnDEPT;

            private global::System.Data.DataColumn columnKNTYPE;

            private global::System.Data.DataColumn columnSTATUTE;

            private global::System.Data.DataColumn columnREGDATESTATUTE;

            private global::System.Data.DataColumn columnAVENUMBERS;

            private global::System.Data.DataColumn columnFILENAMESTATUTE;

            private global::System.Data.DataColumn columnSRK;

            private global::System.Data.DataColumn columnHIGHERDEPT;

            private global::System.Data.DataColumn columnFREE;

            private global::System.Data.DataColumn columnCODE_HBMPDEP;

            private global::System.Data.DataColumn columnCODE_HBMPDIR;

            private global::System.Data.DataColumn columnCODE_HBMPBRANCH;

            private global::System.Data.DataColumn columnFLAGTRANSM;

            private global::System.Data.DataColumn columnCONTRSIGN;

            private global::System.Data.DataColumn columnDUMMY_CODE;

            private global::System.Data.DataColumn columnGOVREGNAME;

            private global::System.Data.DataColumn columnPROPERTYNAME;

            private global::System.Data.DataColumn columnORGLEGALNAME;

            private global::System.Data.DataColumn columnACTIVITYNAME;

            private global::System.Data.DataColumn columnFINANCNAME;

            private global::System.Data.DataColumn columnKVKNAME;

            private global::System.Data.DataColumn columnKTVKNAME;

            private global::System.Data.DataColumn columnADMINNAME;

            private global::System.Data.DataColumn columnTAXINSPNAME;

            private global::System.Data.DataColumn columnKVEDNAME;

            private global::System.Data.DataColumn columnISSUENAME;

            private global::System.Data.DataColumn columnTCDNUM;

            private global::System.Data.DataColumn columnDCZNUM;

            private global::System.Data.DataColumn columnCATPLATNUM;

            private global::System.Data.DataColumn columnOSONUM;

            private global::System.Data.DataColumn columnPFUDEPT;

            private global::System.Data.DataColumn columnPFUPILG;

            private global::System.Data.DataColumn columnPFUNUM;

            private global::System.Data.DataColumn columnTCDNAME;

            private global::System.Data.DataColumn columnDCZNAME;

            private global::System.Data.DataColumn columnPFUNAME;

            private global::System.Data.DataColumn columnPLATNAME;

            private global::System.Data.DataColumn columnOSONAME;

            private global::System.Data.DataColumn columnPFURESP;

            private global::System.Data.DataColumn columnKVEDNUM;

            private global::System.Data.DataColumn columnTAXINSP;

            private global::System.Data.DataColumn columnORGLEGALNUM;

            private global::System.Data.DataColumn columnFSSNUM;

            private global::System.Data.DataColumn columnFSSNAME;

            private global::System.Data.DataColumn columnKOATUUNAME;

            private global::System.Data.DataColumn columnPFUOTVINN;

            private global::System.Data.DataColumn columnPFUOTVFIO;

            private global::System.Data.DataColumn columnTAXINSPEDRPOU;

            private global::System.Data.DataColumn columnIMGPREDSTAMP;

            private global::System.Data.DataColumn columnIMGBUHSIGN;

            private global::System.Data.DataColumn columnIMGDIRSIGN;

            private global::System.Data.DataColumn columnBROSPNUM;

            private global::System.Data.DataColumn columnMULTISEND;

            private global::System.Data.DataColumn columnORG_TYPE_TELDANEX;

            private global::System.Data.DataColumn columnPROF_RISK_PCT;

            private global::System.Data.DataColumn columnPROF_RISK;

            private global::System.Data.DataColumn columnMAINORGSEND;

            private global::System.Data.DataColumn columnMAINORGMAIL;

            private global::System.Data.DataColumn columnMAINORGXCHGSERT;

            private global::System.Data.DataColumn columnDEPTPDR;

            private global::System.Data.DataColumn columnCHILDORGSEND;

            private global::System.Data.DataColumn columnBANKFINID;

            private global::System.Data.DataColumn columnISGOVORG;

            private global::System.Data.DataColumn columnGOVTYPE;

            private global::System.Data.DataColumn columnGOVDEPT;

            private global::System.Data.DataColumn columnUSESDOMAIL;

            private global::System.Data.DataColumn columnPROCPTAX;

            private global::System.Data.DataColumn columnDCZADR;

            private global::System.Data.DataColumn columnUSESHORTCURRENCY;

            private global::System.Data.DataColumn columnHIGHERORGNAME;

            private global::System.Data.DataColumn columnISDEPT;

            private global::System.Data.DataColumn columnBANKFINTYPE;

            private global::System.Data.DataColumn columnPFUOGU;

            private global::System.Data.DataColumn columnPFUOGUNAME;

            private global::System.Data.DataColumn columnRESIDENT;

            private global::System.Data.DataColumn columnVUPL_ZP1;

            private global::System.Data.DataColumn columnVUPL_ZP2;

            private global::System.Data.DataColumn columnTAXINSPNUMFIN;

            private global::System.Data.DataColumn columnTAXINSPNAMEFIN;

            private global::System.Data.DataColumn columnPRINTIMGSIGN;

            private global::System.Data.DataColumn columnDFCHECK;

            private global::System.Data.DataColumn columnINDFOP;

            private global::System.Data.DataColumn columnORGMAIN;

            private global::System.Data.DataColumn columnMAINORGSHORTNAME;

            private global::System.Data.DataColumn columnMFOFSS;

            private global::System.Data.DataColumn columnACCFSS;

            private global::System.Data.DataColumn columnNNSIGNERCHECK;

            private global::System.Data.DataColumn columnAUTOEXPORTPDF;

            private global::System.Data.DataColumn columnPDFEXPPATH;

            private global::System.Data.DataColumn columnPDFEXPORTINTERVAL;

            private global::System.Data.DataColumn columnIMGNNSTAMP;

            private global::System.Data.DataColumn columnIMGNNSTAMPBZ;

            private global::System.Data.DataColumn columnIMGBUHSIGNBZ;

            private global::System.Data.DataColumn columnIMGDIRSIGNBZ;

            private global::System.Data.DataColumn columnIMGPREDSTAMPBZ;

            private global::System.Data.DataColumn columnBINARIZEIMG;

            private global::System.Data.DataColumn columnCDOCCNTUSR;

            private global::System.Data.DataColumn columnACCNUM_NDS;

            private global::System.Data.DataColumn columnREGLIMITHIDE;

            private global::System.Data.DataColumn columnSINGLETAX_GRP;

            private global::System.Data.DataColumn columnFSSTVPNUM;

            private global::System.Data.DataColumn columnUSE_MAIN_NAME;

            private global::System.Data.DataColumn columnEXCISESPOILERHIDE;

            private global::System.Data.DataColumn columnREG_MIVENO_ONLINE;

            private global::System.Data.DataColumn columnACCNUM;

            private global::System.Data.DataColumn columnACTUALPACT;

            private global::System.Data.DataColumn columnACTUALREPORT;

            private global::System.Data.DataColumn columnALLOWGRPREJECT;

            private global::System.Data.DataColumn columnAPTHRD;

            private global::System.Data.DataColumn columnARCHIVEPATH;

            private global::System.Data.DataColumn columnARCHIVEPER;

            private global::System.Data.DataColumn columnARCHIVESAVE;

            private global::System.Data.DataColumn columnCHILDCOUNT;

            private global::System.Data.DataColumn columnDFDENIED;

            private global::System.Data.DataColumn columnDFINVITESHOWN;

            private global::System.Data.DataColumn columnDFINVITETASK;

            private global::System.Data.DataColumn columnDRAGMET;

            private global::System.Data.DataColumn columnDRAGMETDATE;

            private global::System.Data.DataColumn columnEXPDATE;

            private global::System.Data.DataColumn columnEXPNUM;

            private global::System.Data.DataColumn columnKISE;

            private global::System.Data.DataColumn columnKVKMB;

            private global::System.Data.DataColumn columnLASTFOLDER;

            private global::System.Data.DataColumn columnLDATE;

            private global::System.Data.DataColumn columnLOWEDKPRIORITY;

            private global::System.Data.DataColumn columnLPERDATE;

            private global::System.Data.DataColumn columnLPERTYPE;

            private global::System.Data.DataColumn columnMOBISIGN;

            private global::System.Data.DataColumn columnNNSWITCHIT;

            private global::System.Data.DataColumn columnNNSWITCHRT;

            private global::System.Data.DataColumn columnPFUOTV;

            private global::System.Data.DataColumn columnPLATNUM;

            private global::System.Data.DataColumn columnREQACCOUNTANT;

            private global::System.Data.DataColumn columnREQSEALCOMPANY;

            private global::System.Data.DataColumn columnROWCNTRNN;

            private global::System.Data.DataColumn columnRTFTMPLAUTOIMP;

            private global::System.Data.DataColumn columnSEND_EDC_INFO;

            private global::System.Data.DataColumn columnSEND_PARTNER_IFREG;

            private global::System.Data.DataColumn columnSENDPFUTODPS;

            private global::System.Data.DataColumn columnSIGNBUH;

            private global::System.Data.DataColumn columnSIGNKEYTYPE;

            private global::System.Data.DataColumn columnSIGNPRED;

            private global::System.Data.DataColumn columnSINGLETAX;

            private global::System.Data.DataColumn columnSTATCD;

            private global::System.Data.DataColumn columnSYNC;

            private global::System.Data.DataColumn columnFLAGS;

            private global::System.Data.DataColumn columnDATA;

            private global::System.Data.DataColumn columnALLOWSWINEDUSRCONF;

            private global::System.Data.DataColumn columnPRINTIMGSTAMP;

            private global::System.Data.DataColumn columnRTFSIGNERCHECK;

            private global::System.Data.DataColumn columnSIGNSTAMPSTRONG;

            private global::System.Data.DataColumn columnFSSUACCNUM;

            private global::System.Data.DataColumn columnFSSUNUM;

            private global::System.Data.DataColumn columnFSSUACC;

            private global::System.Data.DataColumn columnFSSUMFO;

            private global::System.Data.DataColumn columnFSSUBANKNAME;

            private global::System.Data.DataColumn columnFSSUNAME;

            private global::System.Data.DataColumn columnEXCISENUM;

            private global::System.Data.DataColumn columnEXCISENAME;

            private global::System.Data.DataColumn columnLEADLASTNAME;

            private global::System.Data.DataColumn columnLEADNAME;

            private global::System.Data.DataColumn columnLEADPATRONYM;

            private global::System.Data.DataColumn columnCHIEFACCLASTNAME;

            private global::System.Data.DataColumn columnCHIEFACCNAME;

            private global::System.Data.DataColumn columnCHIEFACCPATRONYM;

            private global::System.Data.DataColumn columnRROSIGNERCHECK;

            private global::System.Data.DataColumn columnPRINTNAMEPARTNER;

            private global::System.Data.DataColumn columnISRATEVAT;

            private global::System.Data.DataColumn columnISRATEEXCISE;

            private global::System.Data.DataColumn columnRATEVAT;

            private global::System.Data.DataColumn columnRATEEXCISE;

            private global::System.Data.DataColumn columnLEI;

            private global::System.Data.DataColumn columnIMGCOMPLOGO;

            private global::System.Data.DataColumn columnIMGCOMPLOGOBASE64;

            private global::System.Data.DataColumn columnKS;

            private global::System.Data.DataColumn columnACTSONBASIS;

            private global::System.Data.DataColumn columnKATOTTG;

            private global::System.Data.DataColumn columnKATOTTGNAME;

            private global::System.Data.DataColumn columnOZNKODIF;

            private global::System.Data.DataColumn columnOZNKOAT;

            private global::System.Data.DataColumn columnUSEUSERIMAGES;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGDataTable() {
                this.TableName = "ORG";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGDataTable(global::System.Data.DataTable table) {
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
            protected ORGDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn IDSPRColumn {
                get {
                    return this.columnIDSPR;
                }
            }

            public global::System.Data.DataColumn FIRMColumn {
                get {
                    return this.columnFIRM;
                }
            }

            public global::System.Data.DataColumn EDRPOUColumn {
                get {
                    return this.columnEDRPOU;
                }
            }

            public global::System.Data.DataColumn SHORTNAMEColumn {
                get {
                    return this.columnSHORTNAME;
                }
            }

            public global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }

            public global::System.Data.DataColumn SHORTLATColumn {
                get {
                    return this.columnSHORTLAT;
                }
            }

            public global::System.Data.DataColumn JURColumn {
                get {
                    return this.columnJUR;
                }
            }

            public global::System.Data.DataColumn DELETEDColumn {
                get {
                    return this.columnDELETED;
                }
            }

            public global::System.Data.DataColumn REGTAXDATEColumn {
                get {
                    return this.columnREGTAXDATE;
                }
            }

            public global::System.Data.DataColumn REGTAXNUMColumn {
                get {
                    return this.columnREGTAXNUM;
                }
            }

            public global::System.Data.DataColumn GETTAXDATEColumn {
                get {
                    return this.columnGETTAXDATE;
                }
            }

            public global::System.Data.DataColumn INDTAXNUMColumn {
                get {
                    return this.columnINDTAXNUM;
                }
            }

            public global::System.Data.DataColumn CODENDSColumn {
                get {
                    return this.columnCODENDS;
                }
            }

            public global::System.Data.DataColumn TAXINSPNUMColumn {
                get {
                    return this.columnTAXINSPNUM;
                }
            }

            public global::System.Data.DataColumn OLDTAXINSPColumn {
                get {
                    return this.columnOLDTAXINSP;
                }
            }

            public global::System.Data.DataColumn GOVREGColumn {
                get {
                    return this.columnGOVREG;
                }
            }

            public global::System.Data.DataColumn GOVREGDATEColumn {
                get {
                    return this.columnGOVREGDATE;
                }
            }

            public global::System.Data.DataColumn GOVREGNUMColumn {
                get {
                    return this.columnGOVREGNUM;
                }
            }

            public global::System.Data.DataColumn PROPERTYColumn {
                get {
                    return this.columnPROPERTY;
                }
            }

            public global::System.Data.DataColumn ORGLEGALColumn {
                get {
                    return this.columnORGLEGAL;
                }
            }

            public global::System.Data.DataColumn ACTIVITYColumn {
                get {
                    return this.columnACTIVITY;
                }
            }

            public global::System.Data.DataColumn SUBORDColumn {
                get {
                    return this.columnSUBORD;
                }
            }

            public global::System.Data.DataColumn HIGHEREDRPOUColumn {
                get {
                    return this.columnHIGHEREDRPOU;
                }
            }

            public global::System.Data.DataColumn FINANCColumn {
                get {
                    return this.columnFINANC;
                }
            }

            public global::System.Data.DataColumn ADMINColumn {
                get {
                    return this.columnADMIN;
                }
            }

            public global::System.Data.DataColumn STATFUNDColumn {
                get {
                    return this.columnSTATFUND;
                }
            }

            public global::System.Data.DataColumn ENTQTYColumn {
                get {
                    return this.columnENTQTY;
                }
            }

            public global::System.Data.DataColumn INSURNUMColumn {
                get {
                    return this.columnINSURNUM;
                }
            }

            public global::System.Data.DataColumn INSURFNDNUMColumn {
                get {
                    return this.columnINSURFNDNUM;
                }
            }

            public global::System.Data.DataColumn ISSUESColumn {
                get {
                    return this.columnISSUES;
                }
            }

            public global::System.Data.DataColumn WATERColumn {
                get {
                    return this.columnWATER;
                }
            }

            public global::System.Data.DataColumn UNEMPNUMColumn {
                get {
                    return this.columnUNEMPNUM;
                }
            }

            public global::System.Data.DataColumn KOATYYColumn {
                get {
                    return this.columnKOATYY;
                }
            }

            public global::System.Data.DataColumn LEADINDTAXColumn {
                get {
                    return this.columnLEADINDTAX;
                }
            }

            public global::System.Data.DataColumn LEADFIOColumn {
                get {
                    return this.columnLEADFIO;
                }
            }

            public global::System.Data.DataColumn LEADTELWColumn {
                get {
                    return this.columnLEADTELW;
                }
            }

            public global::System.Data.DataColumn LEADTELHColumn {
                get {
                    return this.columnLEADTELH;
                }
            }

            public global::System.Data.DataColumn LEADTELADDColumn {
                get {
                    return this.columnLEADTELADD;
                }
            }

            public global::System.Data.DataColumn CHIEFACCINDTAXColumn {
                get {
                    return this.columnCHIEFACCINDTAX;
                }
            }

            public global::System.Data.DataColumn CHIEFACCFIOColumn {
                get {
                    return this.columnCHIEFACCFIO;
                }
            }

            public global::System.Data.DataColumn CHIEFACCTELWColumn {
                get {
                    return this.columnCHIEFACCTELW;
                }
            }

            public global::System.Data.DataColumn CHIEFACCTELHColumn {
                get {
                    return this.columnCHIEFACCTELH;
                }
            }

            public global::System.Data.DataColumn CHIEFACCTELADDColumn {
                get {
                    return this.columnCHIEFACCTELADD;
                }
            }

            public global::System.Data.DataColumn INSURFNDACCNUMColumn {
                get {
                    return this.columnINSURFNDACCNUM;
                }
            }

            public global::System.Data.DataColumn KEYColumn {
                get {
                    return this.columnKEY;
                }
            }

            public global::System.Data.DataColumn DATEBEGColumn {
                get {
                    return this.columnDATEBEG;
                }
            }

            public global::System.Data.DataColumn CLOSEDDATEColumn {
                get {
                    return this.columnCLOSEDDATE;
                }
            }

            public global::System.Data.DataColumn FORMPARTColumn {
                get {
                    return this.columnFORMPART;
                }
            }

            public global::System.Data.DataColumn OKONXColumn {
                get {
                    return this.columnOKONX;
                }
            }

            public global::System.Data.DataColumn NOTPRColumn {
                get {
                    return this.columnNOTPR;
                }
            }

            public global::System.Data.DataColumn PLATPHISPREDColumn {
                get {
                    return this.columnPLATPHISPRED;
                }
            }

            public global::System.Data.DataColumn PLATPHISSOVMColumn {
                get {
                    return this.columnPLATPHISSOVM;
                }
            }

            public global::System.Data.DataColumn PLATSPColumn {
                get {
                    return this.columnPLATSP;
                }
            }

            public global::System.Data.DataColumn PLATSG1Column {
                get {
                    return this.columnPLATSG1;
                }
            }

            public global::System.Data.DataColumn PLATSG2Column {
                get {
                    return this.columnPLATSG2;
                }
            }

            public global::System.Data.DataColumn NOTPLATNDSColumn {
                get {
                    return this.columnNOTPLATNDS;
                }
            }

            public global::System.Data.DataColumn MONTHNDSColumn {
                get {
                    return this.columnMONTHNDS;
                }
            }

            public global::System.Data.DataColumn KVARTNDSColumn {
                get {
                    return this.columnKVARTNDS;
                }
            }

            public global::System.Data.DataColumn PLATMMColumn {
                get {
                    return this.columnPLATMM;
                }
            }

            public global::System.Data.DataColumn PLATTColumn {
                get {
                    return this.columnPLATT;
                }
            }

            public global::System.Data.DataColumn PLATENColumn {
                get {
                    return this.columnPLATEN;
                }
            }

            public global::System.Data.DataColumn DEFREKV1Column {
                get {
                    return this.columnDEFREKV1;
                }
            }

            public global::System.Data.DataColumn DEFREKV2Column {
                get {
                    return this.columnDEFREKV2;
                }
            }

            public global::System.Data.DataColumn IDFOLDERColumn {
                get {
                    return this.columnIDFOLDER;
                }
            }

            public global::System.Data.DataColumn DATEUPDATEColumn {
                get {
                    return this.columnDATEUPDATE;
                }
            }

            public global::System.Data.DataColumn DATEAISRPPColumn {
                get {
                    return this.columnDATEAISRPP;
                }
            }

            public global::System.Data.DataColumn TAXERColumn {
                get {
                    return this.columnTAXER;
                }
            }

            public global::System.Data.DataColumn NOTESColumn {
                get {
                    return this.columnNOTES;
                }
            }

            public global::System.Data.DataColumn REGIONColumn {
                get {
                    return this.columnREGION;
                }
            }

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
                }
            }

            public global::System.Data.DataColumn KVKColumn {
                get {
                    return this.columnKVK;
                }
            }

            public global::System.Data.DataColumn KTVKColumn {
                get {
                    return this.columnKTVK;
                }
            }

            public global::System.Data.DataColumn DKUDColumn {
                get {
                    return this.columnDKUD;
                }
            }

            public global::System.Data.DataColumn LEADPOSColumn {
                get {
                    return this.columnLEADPOS;
                }
            }

            public global::System.Data.DataColumn CHIEFACCPOSColumn {
                get {
                    return this.columnCHIEFACCPOS;
                }
            }

            public global::System.Data.DataColumn GOVPARTColumn {
                get {
                    return this.columnGOVPART;
                }
            }

            public global::System.Data.DataColumn KVEDColumn {
                get {
                    return this.columnKVED;
                }
            }

            public global::System.Data.DataColumn SECRETColumn {
                get {
                    return this.columnSECRET;
                }
            }

            public global::System.Data.DataColumn IND_NColumn {
                get {
                    return this.columnIND_N;
                }
            }

            public global::System.Data.DataColumn KAZColumn {
                get {
                    return this.columnKAZ;
                }
            }

            public global::System.Data.DataColumn NAUKAColumn {
                get {
                    return this.columnNAUKA;
                }
            }

            public global::System.Data.DataColumn PRIKAZColumn {
                get {
                    return this.columnPRIKAZ;
                }
            }

            public global::System.Data.DataColumn PROWColumn {
                get {
                    return this.columnPROW;
                }
            }

            public global::System.Data.DataColumn REGColumn {
                get {
                    return this.columnREG;
                }
            }

            public global::System.Data.DataColumn REGNColumn {
                get {
                    return this.columnREGN;
                }
            }

            public global::System.Data.DataColumn SECRColumn {
                get {
                    return this.columnSECR;
                }
            }

            public global::System.Data.DataColumn SOB1Column {
                get {
                    return this.columnSOB1;
                }
            }

            public global::System.Data.DataColumn STRATColumn {
                get {
                    return this.columnSTRAT;
                }
            }

            public global::System.Data.DataColumn UPRColumn {
                get {
                    return this.columnUPR;
                }
            }

            public global::System.Data.DataColumn MPDEPColumn {
                get {
                    return this.columnMPDEP;
                }
            }

            public global::System.Data.DataColumn MPDIRColumn {
                get {
                    return this.columnMPDIR;
                }
            }

            public global::System.Data.DataColumn MPBRANCHColumn {
                get {
                    return this.columnMPBRANCH;
                }
            }

            public global::System.Data.DataColumn DKUColumn {
                get {
                    return this.columnDKU;
                }
            }

            public global::System.Data.DataColumn ORGSTATUSColumn {
                get {
                    return this.columnORGSTATUS;
                }
            }

            public global::System.Data.DataColumn ZVITCATEGORYColumn {
                get {
                    return this.columnZVITCATEGORY;
                }
            }

            public global::System.Data.DataColumn FULLADDRESColumn {
                get {
                    return this.columnFULLADDRES;
                }
            }

            public global::System.Data.DataColumn KMPLCODEColumn {
                get {
                    return this.columnKMPLCODE;
                }
            }

            public global::System.Data.DataColumn DEPTColumn {
                get {
                    return this.columnDEPT;
                }
            }

            public global::System.Data.DataColumn KNTYPEColumn {
                get {
                    return this.columnKNTYPE;
                }
            }

            public global::System.Data.DataColumn STATUTEColumn {
                get {
                    return this.columnSTATUTE;
                }
            }

            public global::System.Data.DataColumn REGDATESTATUTEColumn {
                get {
                    return this.columnREGDATESTATUTE;
                }
            }

            public global::System.Data.DataColumn AVENUMBERSColumn {
                get {
                    return this.columnAVENUMBERS;
                }
            }

            public global::System.Data.DataColumn FILENAMESTATUTEColumn {
                get {
                    return this.columnFILENAMESTATUTE;
                }
            }

            public global::System.Data.DataColumn SRKColumn {
                get {
                    return this.columnSRK;
                }
            }

            public global::System.Data.DataColumn HIGHERDEPTColumn {
                get {
                    return this.columnHIGHERDEPT;
                }
            }

            public global::System.Data.DataColumn FREEColumn {
                get {
                    return this.columnFREE;
                }
            }

            public global::System.Data.DataColumn CODE_HBMPDEPColumn {
                get {
                    return this.columnCODE_HBMPDEP;
                }
            }

            public global::System.Data.DataColumn CODE_HBMPDIRColumn {
                get {
                    return this.columnCODE_HBMPDIR;
                }
            }

            public global::System.Data.DataColumn CODE_HBMPBRANCHColumn {
                get {
                    return this.columnCODE_HBMPBRANCH;
                }
            }

            public global::System.Data.DataColumn FLAGTRANSMColumn {
                get {
                    return this.columnFLAGTRANSM;
                }
            }

            public global::System.Data.DataColumn CONTRSIGNColumn {
                get {
                    return this.columnCONTRSIGN;
                }
            }

            public global::System.Data.DataColumn DUMMY_CODEColumn {
                get {
                    return this.columnDUMMY_CODE;
                }
            }

            public global::System.Data.DataColumn GOVREGNAMEColumn {
                get {
                    return this.columnGOVREGNAME;
                }
            }

            public global::System.Data.DataColumn PROPERTYNAMEColumn {
                get {
                    return this.columnPROPERTYNAME;
                }
            }

            public global::System.Data.DataColumn ORGLEGALNAMEColumn {
                get {
                    return this.columnORGLEGALNAME;
                }
            }

            public global::System.Data.DataColumn ACTIVITYNAMEColumn {
                get {
                    return this.columnACTIVITYNAME;
                }
            }

            public global::System.Data.DataColumn FINANCNAMEColumn {
                get {
                    return this.columnFINANCNAME;
                }
            }

            public global::System.Data.DataColumn KVKNAMEColumn {
                get {
                    return this.columnKVKNAME;
                }
            }

            public global::System.Data.DataColumn KTVKNAMEColumn {
                get {
                    return this.columnKTVKNAME;
                }
            }

            public global::System.Data.DataColumn ADMINNAMEColumn {
                get {
                    return this.columnADMINNAME;
                }
            }

            public global::System.Data.DataColumn TAXINSPNAMEColumn {
                get {
                    return this.columnTAXINSPNAME;
                }
            }

            public global::System.Data.DataColumn KVEDNAMEColumn {
                get {
                    return this.columnKVEDNAME;
                }
            }

            public global::System.Data.DataColumn ISSUENAMEColumn {
                get {
                    return this.columnISSUENAME;
                }
            }

            public global::System.Data.DataColumn TCDNUMColumn {
                get {
                    return this.columnTCDNUM;
                }
            }

            public global::System.Data.DataColumn DCZNUMColumn {
                get {
                    return this.columnDCZNUM;
                }
            }

            public global::System.Data.DataColumn CATPLATNUMColumn {
                get {
                    return this.columnCATPLATNUM;
                }
            }

            public global::System.Data.DataColumn OSONUMColumn {
                get {
                    return this.columnOSONUM;
                }
            }

            public global::System.Data.DataColumn PFUDEPTColumn {
                get {
                    return this.columnPFUDEPT;
                }
            }

            public global::System.Data.DataColumn PFUPILGColumn {
                get {
                    return this.columnPFUPILG;
                }
            }

            public global::System.Data.DataColumn PFUNUMColumn {
                get {
                    return this.columnPFUNUM;
                }
            }

            public global::System.Data.DataColumn TCDNAMEColumn {
                get {
                    return this.columnTCDNAME;
                }
            }

            public global::System.Data.DataColumn DCZNAMEColumn {
                get {
                    return this.columnDCZNAME;
                }
            }

            public global::System.Data.DataColumn PFUNAMEColumn {
                get {
                    return this.columnPFUNAME;
                }
            }

            public global::System.Data.DataColumn PLATNAMEColumn {
                get {
                    return this.columnPLATNAME;
                }
            }

            public global::System.Data.DataColumn OSONAMEColumn {
                get {
                    return this.columnOSONAME;
                }
            }

            public global::System.Data.DataColumn PFURESPColumn {
                get {
                    return this.columnPFURESP;
                }
            }

            public global::System.Data.DataColumn KVEDNUMColumn {
                get {
                    return this.columnKVEDNUM;
                }
            }

            public global::System.Data.DataColumn TAXINSPColumn {
                get {
                    return this.columnTAXINSP;
                }
            }

            public global::System.Data.DataColumn ORGLEGALNUMColumn {
                get {
                    return this.columnORGLEGALNUM;
                }
            }

            public global::System.Data.DataColumn FSSNUMColumn {
                get {
                    return this.columnFSSNUM;
                }
            }

            public global::System.Data.DataColumn FSSNAMEColumn {
                get {
                    return this.columnFSSNAME;
                }
            }

            public global::System.Data.DataColumn KOATUUNAMEColumn {
                get {
                    return this.columnKOATUUNAME;
                }
            }

            public global::System.Data.DataColumn PFUOTVINNColumn {
                get {
                    return this.columnPFUOTVINN;
                }
            }

            public global::System.Data.DataColumn PFUOTVFIOColumn {
                get {
                    return this.columnPFUOTVFIO;
                }
            }

            public global::System.Data.DataColumn TAXINSPEDRPOUColumn {
                get {
                    return this.columnTAXINSPEDRPOU;
                }
            }

            public global::System.Data.DataColumn IMGPREDSTAMPColumn {
                get {
                    return this.columnIMGPREDSTAMP;
                }
            }

            public global::System.Data.DataColumn IMGBUHSIGNColumn {
                get {
                    return this.columnIMGBUHSIGN;
                }
            }

            public global::System.Data.DataColumn IMGDIRSIGNColumn {
                get {
                    return this.columnIMGDIRSIGN;
                }
            }

            public global::System.Data.DataColumn BROSPNUMColumn {
                get {
                    return this.columnBROSPNUM;
                }
            }

            public global::System.Data.DataColumn MULTISENDColumn {
                get {
                    return this.columnMULTISEND;
                }
            }

            public global::System.Data.DataColumn ORG_TYPE_TELDANEXColumn {
                get {
                    return this.columnORG_TYPE_TELDANEX;
                }
            }

            public global::System.Data.DataColumn PROF_RISK_PCTColumn {
                get {
                    return this.columnPROF_RISK_PCT;
                }
            }

            public global::System.Data.DataColumn PROF_RISKColumn {
                get {
                    return this.columnPROF_RISK;
                }
            }

            public global::System.Data.DataColumn MAINORGSENDColumn {
                get {
                    return this.columnMAINORGSEND;
                }
            }

            public global::System.Data.DataColumn MAINORGMAILColumn {
                get {
                    return this.columnMAINORGMAIL;
                }
            }

            public global::System.Data.DataColumn MAINORGXCHGSERTColumn {
                get {
                    return this.columnMAINORGXCHGSERT;
                }
            }

            public global::System.Data.DataColumn DEPTPDRColumn {
                get {
                    return this.columnDEPTPDR;
                }
            }

            public global::System.Data.DataColumn CHILDORGSENDColumn {
                get {
                    return this.columnCHILDORGSEND;
                }
            }

            public global::System.Data.DataColumn BANKFINIDColumn {
                get {
                    return this.columnBANKFINID;
                }
            }

            public global::System.Data.DataColumn ISGOVORGColumn {
                get {
                    return this.columnISGOVORG;
                }
            }

            public global::System.Data.DataColumn GOVTYPEColumn {
                get {
                    return this.columnGOVTYPE;
                }
            }

            public global::System.Data.DataColumn GOVDEPTColumn {
                get {
                    return this.columnGOVDEPT;
                }
            }

            public global::System.Data.DataColumn USESDOMAILColumn {
                get {
                    return this.columnUSESDOMAIL;
                }
            }

            public global::System.Data.DataColumn PROCPTAXColumn {
                get {
                    return this.columnPROCPTAX;
                }
            }

            public global::System.Data.DataColumn DCZADRColumn {
                get {
                    return this.columnDCZADR;
                }
            }

            public global::System.Data.DataColumn USESHORTCURRENCYColumn {
                get {
                    return this.columnUSESHORTCURRENCY;
                }
            }

            public global::System.Data.DataColumn HIGHERORGNAMEColumn {
                get {
                    return this.columnHIGHERORGNAME;
                }
            }

            public global::System.Data.DataColumn ISDEPTColumn {
                get {
                    return this.columnISDEPT;
                }
            }

            public global::System.Data.DataColumn BANKFINTYPEColumn {
                get {
                    return this.columnBANKFINTYPE;
                }
            }

            public global::System.Data.DataColumn PFUOGUColumn {
                get {
                    return this.columnPFUOGU;
                }
            }

            public global::System.Data.DataColumn PFUOGUNAMEColumn {
                get {
                    return this.columnPFUOGUNAME;
                }
            }

            public global::System.Data.DataColumn RESIDENTColumn {
                get {
                    return this.columnRESIDENT;
                }
            }

            public global::System.Data.DataColumn VUPL_ZP1Column {
                get {
                    return this.columnVUPL_ZP1;
                }
            }

            public global::System.Data.DataColumn VUPL_ZP2Column {
                get {
                    return this.columnVUPL_ZP2;
                }
            }

            public global::System.Data.DataColumn TAXINSPNUMFINColumn {
                get {
                    return this.columnTAXINSPNUMFIN;
                }
            }

            public global::System.Data.DataColumn TAXINSPNAMEFINColumn {
                get {
                    return this.columnTAXINSPNAMEFIN;
                }
            }

            public global::System.Data.DataColumn PRINTIMGSIGNColumn {
                get {
                    return this.columnPRINTIMGSIGN;
                }
            }

            public global::System.Data.DataColumn DFCHECKColumn {
                get {
                    return this.columnDFCHECK;
                }
            }

            public global::System.Data.DataColumn INDFOPColumn {
                get {
                    return this.columnINDFOP;
                }
            }

            public global::System.Data.DataColumn ORGMAINColumn {
                get {
                    return this.columnORGMAIN;
                }
            }

            public global::System.Data.DataColumn MAINORGSHORTNAMEColumn {
                get {
                    return this.columnMAINORGSHORTNAME;
                }
            }

            public global::System.Data.DataColumn MFOFSSColumn {
                get {
                    return this.columnMFOFSS;
                }
            }

            public global::System.Data.DataColumn ACCFSSColumn {
                get {
                    return this.columnACCFSS;
                }
            }

            public global::System.Data.DataColumn NNSIGNERCHECKColumn {
                get {
                    return this.columnNNSIGNERCHECK;
                }
            }

            public global::System.Data.DataColumn AUTOEXPORTPDFColumn {
                get {
                    return this.columnAUTOEXPORTPDF;
                }
            }

            public global::System.Data.DataColumn PDFEXPPATHColumn {
                get {
                    return this.columnPDFEXPPATH;
                }
            }

            public global::System.Data.DataColumn PDFEXPORTINTERVALColumn {
                get {
                    return this.columnPDFEXPORTINTERVAL;
                }
            }

            public global::System.Data.DataColumn IMGNNSTAMPColumn {
                get {
                    return this.columnIMGNNSTAMP;
                }
            }

            public global::System.Data.DataColumn IMGNNSTAMPBZColumn {
                get {
                    return this.columnIMGNNSTAMPBZ;
                }
            }

            public global::System.Data.DataColumn IMGBUHSIGNBZColumn {
                get {
                    return this.columnIMGBUHSIGNBZ;
                }
            }

            public global::System.Data.DataColumn IMGDIRSIGNBZColumn {
                get {
                    return this.columnIMGDIRSIGNBZ;
                }
            }

            public global::System.Data.DataColumn IMGPREDSTAMPBZColumn {
                get {
                    return this.columnIMGPREDSTAMPBZ;
                }
            }

            public global::System.Data.DataColumn BINARIZEIMGColumn {
                get {
                    return this.columnBINARIZEIMG;
                }
            }

            public global::System.Data.DataColumn CDOCCNTUSRColumn {
                get {
                    return this.columnCDOCCNTUSR;
                }
            }

            public global::System.Data.DataColumn ACCNUM_NDSColumn {
                get {
                    return this.columnACCNUM_NDS;
                }
            }

            public global::System.Data.DataColumn REGLIMITHIDEColumn {
                get {
                    return this.columnREGLIMITHIDE;
                }
            }

            public global::System.Data.DataColumn SINGLETAX_GRPColumn {
                get {
                    return this.columnSINGLETAX_GRP;
                }
            }

            public global::System.Data.DataColumn FSSTVPNUMColumn {
                get {
                    return this.columnFSSTVPNUM;
                }
            }

            public global::System.Data.DataColumn USE_MAIN_NAMEColumn {
                get {
                    return this.columnUSE_MAIN_NAME;
                }
            }

            public global::System.Data.DataColumn EXCISESPOILERHIDEColumn {
                get {
                    return this.columnEXCISESPOILERHIDE;
                }
            }

            public global::System.Data.DataColumn REG_MIVENO_ONLINEColumn {
                get {
                    return this.columnREG_MIVENO_ONLINE;
                }
            }

            public global::System.Data.DataColumn ACCNUMColumn {
                get {
                    return this.columnACCNUM;
                }
            }

            public global::System.Data.DataColumn ACTUALPACTColumn {
                get {
                    return this.columnACTUALPACT;
                }
            }

            public global::System.Data.DataColumn ACTUALREPORTColumn {
                get {
                    return this.columnACTUALREPORT;
                }
            }

            public global::System.Data.DataColumn ALLOWGRPREJECTColumn {
                get {
                    return this.columnALLOWGRPREJECT;
                }
            }

            public global::System.Data.DataColumn APTHRDColumn {
                get {
                    return this.columnAPTHRD;
                }
            }

            public global::System.Data.DataColumn ARCHIVEPATHColumn {
                get {
                    return this.columnARCHIVEPATH;
                }
            }

            public global::System.Data.DataColumn ARCHIVEPERColumn {
                get {
                    return this.columnARCHIVEPER;
                }
            }

            public global::System.Data.DataColumn ARCHIVESAVEColumn {
                get {
                    return this.columnARCHIVESAVE;
                }
            }

            public global::System.Data.DataColumn CHILDCOUNTColumn {
                get {
                    return this.columnCHILDCOUNT;
                }
            }

            public global::System.Data.DataColumn DFDENIEDColumn {
                get {
                    return this.columnDFDENIED;
                }
            }

            public global::System.Data.DataColumn DFINVITESHOWNColumn {
                get {
                    return this.columnDFINVITESHOWN;
                }
            }

            public global::System.Data.DataColumn DFINVITETASKColumn {
                get {
                    return this.columnDFINVITETASK;
                }
            }

            public global::System.Data.DataColumn DRAGMETColumn {
                get {
                    return this.columnDRAGMET;
                }
            }

            public global::System.Data.DataColumn DRAGMETDATEColumn {
                get {
                    return this.columnDRAGMETDATE;
                }
            }

            public global::System.Data.DataColumn EXPDATEColumn {
                get {
                    return this.columnEXPDATE;
                }
            }

            public global::System.Data.DataColumn EXPNUMColumn {
                get {
                    return this.columnEXPNUM;
                }
            }

            public global::System.Data.DataColumn KISEColumn {
                get {
                    return this.columnKISE;
                }
            }

            public global::System.Data.DataColumn KVKMBColumn {
                get {
                    return this.columnKVKMB;
                }
            }

            public global::System.Data.DataColumn LASTFOLDERColumn {
                get {
                    return this.columnLASTFOLDER;
                }
            }

            public global::System.Data.DataColumn LDATEColumn {
                get {
                    return this.columnLDATE;
                }
            }

            public global::System.Data.DataColumn LOWEDKPRIORITYColumn {
                get {
                    return this.columnLOWEDKPRIORITY;
                }
            }

            public global::System.Data.DataColumn LPERDATEColumn {
                get {
                    return this.columnLPERDATE;
                }
            }

            public global::System.Data.DataColumn LPERTYPEColumn {
                get {
                    return this.columnLPERTYPE;
                }
            }

            public global::System.Data.DataColumn MOBISIGNColumn {
                get {
                    return this.columnMOBISIGN;
                }
            }

            public global::System.Data.DataColumn NNSWITCHITColumn {
                get {
                    return this.columnNNSWITCHIT;
                }
            }

            public global::System.Data.DataColumn NNSWITCHRTColumn {
                get {
                    return this.columnNNSWITCHRT;
                }
            }

            public global::System.Data.DataColumn PFUOTVColumn {
                get {
                    return this.columnPFUOTV;
                }
            }

            public global::System.Data.DataColumn PLATNUMColumn {
                get {
                    return this.columnPLATNUM;
                }
            }

            public global::System.Data.DataColumn REQACCOUNTANTColumn {
                get {
                    return this.columnREQACCOUNTANT;
                }
            }

            public global::System.Data.DataColumn REQSEALCOMPANYColumn {
                get {
                    return this.columnREQSEALCOMPANY;
                }
            }

            public global::System.Data.DataColumn ROWCNTRNNColumn {
                get {
                    return this.columnROWCNTRNN;
                }
            }

            public global::System.Data.DataColumn RTFTMPLAUTOIMPColumn {
                get {
                    return this.columnRTFTMPLAUTOIMP;
                }
            }

            public global::System.Data.DataColumn SEND_EDC_INFOColumn {
                get {
                    return this.columnSEND_EDC_INFO;
                }
            }

            public global::System.Data.DataColumn SEND_PARTNER_IFREGColumn {
                get {
                    return this.columnSEND_PARTNER_IFREG;
                }
            }

            public global::System.Data.DataColumn SENDPFUTODPSColumn {
                get {
                    return this.columnSENDPFUTODPS;
                }
            }

            public global::System.Data.DataColumn SIGNBUHColumn {
                get {
                    return this.columnSIGNBUH;
                }
            }

            public global::System.Data.DataColumn SIGNKEYTYPEColumn {
                get {
                    return this.columnSIGNKEYTYPE;
                }
            }

            public global::System.Data.DataColumn SIGNPREDColumn {
                get {
                    return this.columnSIGNPRED;
                }
            }

            public global::System.Data.DataColumn SINGLETAXColumn {
                get {
                    return this.columnSINGLETAX;
                }
            }

            public global::System.Data.DataColumn STATCDColumn {
                get {
                    return this.columnSTATCD;
                }
            }

            public global::System.Data.DataColumn SYNCColumn {
                get {
                    return this.columnSYNC;
                }
            }

            public global::System.Data.DataColumn FLAGSColumn {
                get {
                    return this.columnFLAGS;
                }
            }

            public global::System.Data.DataColumn DATAColumn {
                get {
                    return this.columnDATA;
                }
            }

            public global::System.Data.DataColumn ALLOWSWINEDUSRCONFColumn {
                get {
                    return this.columnALLOWSWINEDUSRCONF;
                }
            }

            public global::System.Data.DataColumn PRINTIMGSTAMPColumn {
                get {
                    return this.columnPRINTIMGSTAMP;
                }
            }

            public global::System.Data.DataColumn RTFSIGNERCHECKColumn {
                get {
                    return this.columnRTFSIGNERCHECK;
                }
            }

            public global::System.Data.DataColumn SIGNSTAMPSTRONGColumn {
                get {
                    return this.columnSIGNSTAMPSTRONG;
                }
            }

            public global::System.Data.DataColumn FSSUACCNUMColumn {
                get {
                    return this.columnFSSUACCNUM;
                }
            }

            public global::System.Data.DataColumn FSSUNUMColumn {
                get {
                    return this.columnFSSUNUM;
                }
            }

            public global::System.Data.DataColumn FSSUACCColumn {
                get {
                    return this.columnFSSUACC;
                }
            }

            public global::System.Data.DataColumn FSSUMFOColumn {
                get {
                    return this.columnFSSUMFO;
                }
            }

            public global::System.Data.DataColumn FSSUBANKNAMEColumn {
                get {
                    return this.columnFSSUBANKNAME;
                }
            }

            public global::System.Data.DataColumn FSSUNAMEColumn {
                get {
                    return this.columnFSSUNAME;
                }
            }

            public global::System.Data.DataColumn EXCISENUMColumn {
                get {
                    return this.columnEXCISENUM;
                }
            }

            public global::System.Data.DataColumn EXCISENAMEColumn {
                get {
                    return this.columnEXCISENAME;
                }
            }

            public global::System.Data.DataColumn LEADLASTNAMEColumn {
                get {
                    return this.columnLEADLASTNAME;
                }
            }

            public global::System.Data.DataColumn LEADNAMEColumn {
                get {
                    return this.columnLEADNAME;
                }
            }

            public global::System.Data.DataColumn LEADPATRONYMColumn {
                get {
                    return this.columnLEADPATRONYM;
                }
            }

            public global::System.Data.DataColumn CHIEFACCLASTNAMEColumn {
                get {
                    return this.columnCHIEFACCLASTNAME;
                }
            }

            public global::System.Data.DataColumn CHIEFACCNAMEColumn {
                get {
                    return this.columnCHIEFACCNAME;
                }
            }

            public global::System.Data.DataColumn CHIEFACCPATRONYMColumn {
                get {
                    return this.columnCHIEFACCPATRONYM;
                }
            }

            public global::System.Data.DataColumn RROSIGNERCHECKColumn {
                get {
                    return this.columnRROSIGNERCHECK;
                }
            }

            public global::System.Data.DataColumn PRINTNAMEPARTNERColumn {
                get {
                    return this.columnPRINTNAMEPARTNER;
                }
            }

            public global::System.Data.DataColumn ISRATEVATColumn {
                get {
                    return this.columnISRATEVAT;
                }
            }

            public global::System.Data.DataColumn ISRATEEXCISEColumn {
                get {
                    return this.columnISRATEEXCISE;
                }
            }

            public global::System.Data.DataColumn RATEVATColumn {
                get {
                    return this.columnRATEVAT;
                }
            }

            public global::System.Data.DataColumn RATEEXCISEColumn {
                get {
                    return this.columnRATEEXCISE;
                }
            }

            public global::System.Data.DataColumn LEIColumn {
                get {
                    return this.columnLEI;
                }
            }

            public global::System.Data.DataColumn IMGCOMPLOGOColumn {
                get {
                    return this.columnIMGCOMPLOGO;
                }
            }

            public global::System.Data.DataColumn IMGCOMPLOGOBASE64Column {
                get {
                    return this.columnIMGCOMPLOGOBASE64;
                }
            }

            public global::System.Data.DataColumn KSColumn {
                get {
                    return this.columnKS;
                }
            }

            public global::System.Data.DataColumn ACTSONBASISColumn {
                get {
                    return this.columnACTSONBASIS;
                }
            }

            public global::System.Data.DataColumn KATOTTGColumn {
                get {
                    return this.columnKATOTTG;
                }
            }

            public global::System.Data.DataColumn KATOTTGNAMEColumn {
                get {
                    return this.columnKATOTTGNAME;
                }
            }

            public global::System.Data.DataColumn OZNKODIFColumn {
                get {
                    return this.columnOZNKODIF;
                }
            }

            public global::System.Data.DataColumn OZNKOATColumn {
                get {
                    return this.columnOZNKOAT;
                }
            }

            public global::System.Data.DataColumn USEUSERIMAGESColumn {
                get {
                    return this.columnUSEUSERIMAGES;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ORGRow this[int index] {
                get {
                    return ((ORGRow)(this.Rows[index]));
                }
            }

            public event ORGRowChangeEventHandler ORGRowChanging;

            public event ORGRowChangeEventHandler ORGRowChanged;

            public event ORGRowChangeEventHandler ORGRowDeleting;

            public event ORGRowChangeEventHandler ORGRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddORGRow(ORGRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGRow AddORGRow(long CODE, double IDSPR, double FIRM, string EDRPOU, string SHORTNAME, string NAME, string SHORTLAT, int JUR, int DELETED, global::System.DateTime REGTAXDATE, string REGTAXNUM, global::System.DateTime GETTAXDATE, string INDTAXNUM, string CODENDS, string TAXINSPNUM, double OLDTAXINSP, double GOVREG, global::System.DateTime GOVREGDATE, string GOVREGNUM, int PROPERTY, long ORGLEGAL, double ACTIVITY, string SUBORD, string HIGHEREDRPOU, double FINANC, string ADMIN, decimal STATFUND, string ENTQTY, string INSURNUM, string INSURFNDNUM, double ISSUES, string WATER, string UNEMPNUM, string KOATYY, string LEADINDTAX, string LEADFIO, string LEADTELW, string LEADTELH, string LEADTELADD, string CHIEFACCINDTAX, string CHIEFACCFIO, string CHIEFACCTELW, string CHIEFACCTELH, string CHIEFACCTELADD, string INSURFNDACCNUM, string KEY, global::System.DateTime DATEBEG, global::System.DateTime CLOSEDDATE, double FORMPART, double OKONX, int NOTPR, int PLATPHISPRED, int PLATPHISSOVM, int PLATSP, int PLATSG1, int PLATSG2, int NOTPLATNDS, int MONTHNDS, int KVARTNDS, int PLATMM, int PLATT, int PLATEN, int DEFREKV1, int DEFREKV2, double IDFOLDER, global::System.DateTime DATEUPDATE, global::System.DateTime DATEAISRPP, string TAXER, string NOTES, double REGION, double NUM, string KVK, string KTVK, string DKUD, string LEADPOS, string CHIEFACCPOS, string GOVPART, double KVED, int SECRET, double IND_N, int KAZ, double NAUKA, string PRIKAZ, decimal PROW, int REG, string REGN, int SECR, string SOB1, int STRAT, string UPR, string MPDEP, string MPDIR, string MPBRANCH, string DKU, string ORGSTATUS, string ZVITCATEGORY, string FULLADDRES, double KMPLCODE, string DEPT, int KNTYPE, byte[] STATUTE, global::System.DateTime REGDATESTATUTE, double AVENUMBERS, string FILENAMESTATUTE, int SRK, string HIGHERDEPT, double FREE, double CODE_HBMPDEP, double CODE_HBMPDIR, double CODE_HBMPBRANCH, double FLAGTRANSM, int CONTRSIGN, double DUMMY_CODE, string GOVREGNAME, string PROPERTYNAME, string ORGLEGALNAME, string ACTIVITYNAME, string FINANCNAME, string KVKNAME, string KTVKNAME, string ADMINNAME, string TAXINSPNAME, string KVEDNAME, string ISSUENAME, string TCDNUM, string DCZNUM, short CATPLATNUM, long OSONUM, string PFUDEPT, int PFUPILG, string PFUNUM, string TCDNAME, string DCZNAME, string PFUNAME, string PLATNAME, string OSONAME, long PFURESP, string KVEDNUM, int TAXINSP, int ORGLEGALNUM, string FSSNUM, string FSSNAME, string KOATUUNAME, string PFUOTVINN, string PFUOTVFIO, string TAXINSPEDRPOU, byte[] IMGPREDSTAMP, byte[] IMGBUHSIGN, byte[] IMGDIRSIGN, string BROSPNUM, short MULTISEND, int ORG_TYPE_TELDANEX, double PROF_RISK_PCT, string PROF_RISK, short MAINORGSEND, int MAINORGMAIL, string MAINORGXCHGSERT, string DEPTPDR, short CHILDORGSEND, string BANKFINID, int ISGOVORG, int GOVTYPE, string GOVDEPT, int USESDOMAIL, int PROCPTAX, string DCZADR, short USESHORTCURRENCY, string HIGHERORGNAME, int ISDEPT, short BANKFINTYPE, string PFUOGU, string PFUOGUNAME, short RESIDENT, int VUPL_ZP1, int VUPL_ZP2, string TAXINSPNUMFIN, string TAXINSPNAMEFIN, short PRINTIMGSIGN, short DFCHECK, int INDFOP, long ORGMAIN, string MAINORGSHORTNAME, int MFOFSS, string ACCFSS, short NNSIGNERCHECK, short AUTOEXPORTPDF, string PDFEXPPATH, short PDFEXPORTINTERVAL, byte[] IMGNNSTAMP, byte[] IMGNNSTAMPBZ, byte[] IMGBUHSIGNBZ, byte[] IMGDIRSIGNBZ, byte[] IMGPREDSTAMPBZ, short BINARIZEIMG, short CDOCCNTUSR, string ACCNUM_NDS, short REGLIMITHIDE, int SINGLETAX_GRP, string FSSTVPNUM, short USE_MAIN_NAME, short EXCISESPOILERHIDE, global::System.DateTime REG_MIVENO_ONLINE, int ACCNUM, short ACTUALPACT, short ACTUALREPORT, short ALLOWGRPREJECT, short APTHRD, string ARCHIVEPATH, short ARCHIVEPER, int ARCHIVESAVE, int CHILDCOUNT, short DFDENIED, short DFINVITESHOWN, short DFINVITETASK, string DRAGMET, global::System.DateTime DRAGMETDATE, global::System.DateTime EXPDATE, int EXPNUM, string KISE, string KVKMB, int LASTFOLDER, global::System.DateTime LDATE, short LOWEDKPRIORITY, global::System.DateTime LPERDATE, short LPERTYPE, short MOBISIGN, short NNSWITCHIT, short NNSWITCHRT, short PFUOTV, int PLATNUM, int REQACCOUNTANT, int REQSEALCOMPANY, int ROWCNTRNN, short RTFTMPLAUTOIMP, short SEND_EDC_INFO, short SEND_PARTNER_IFREG, short SENDPFUTODPS, short SIGNBUH, int SIGNKEYTYPE, short SIGNPRED, int SINGLETAX, string STATCD, short SYNC, int FLAGS, byte[] DATA, string ALLOWSWINEDUSRCONF, short PRINTIMGSTAMP, int RTFSIGNERCHECK, byte SIGNSTAMPSTRONG, string FSSUACCNUM, string FSSUNUM, string FSSUACC, int FSSUMFO, string FSSUBANKNAME, string FSSUNAME, string EXCISENUM, string EXCISENAME, string LEADLASTNAME, string LEADNAME, string LEADPATRONYM, string CHIEFACCLASTNAME, string CHIEFACCNAME, string CHIEFACCPATRONYM, int RROSIGNERCHECK, short PRINTNAMEPARTNER, short ISRATEVAT, short ISRATEEXCISE, string RATEVAT, string RATEEXCISE, string LEI, byte[] IMGCOMPLOGO, byte[] IMGCOMPLOGOBASE64, int KS, string ACTSONBASIS, string KATOTTG, string KATOTTGNAME, short OZNKODIF, short OZNKOAT, short USEUSERIMAGES) {
                ORGRow rowORGRow = ((ORGRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDSPR,
                        FIRM,
                        EDRPOU,
                        SHORTNAME,
                        NAME,
                        SHORTLAT,
                        JUR,
                        DELETED,
                        REGTAXDATE,
                        REGTAXNUM,
                        GETTAXDATE,
                        INDTAXNUM,
                        CODENDS,
                        TAXINSPNUM,
                        OLDTAXINSP,
                        GOVREG,
                        GOVREGDATE,
                        GOVREGNUM,
                        PROPERTY,
                        ORGLEGAL,
                        ACTIVITY,
                        SUBORD,
                        HIGHEREDRPOU,
                        FINANC,
                        ADMIN,
                        STATFUND,
                        ENTQTY,
                        INSURNUM,
                        INSURFNDNUM,
                        ISSUES,
                        WATER,
                        UNEMPNUM,
                        KOATYY,
                        LEADINDTAX,
                        LEADFIO,
                        LEADTELW,
                        LEADTELH,
                        LEADTELADD,
                        CHIEFACCINDTAX,
                        CHIEFACCFIO,
                        CHIEFACCTELW,
                        CHIEFACCTELH,
                        CHIEFACCTELADD,
                        INSURFNDACCNUM,
                        KEY,
                        DATEBEG,
                        CLOSEDDATE,
                        FORMPART,
                        OKONX,
                        NOTPR,
                        PLATPHISPRED,
                        PLATPHISSOVM,
                        PLATSP,
                        PLATSG1,
                        PLATSG2,
                        NOTPLATNDS,
                        MONTHNDS,
                        KVARTNDS,
                        PLATMM,
                        PLATT,
                        PLATEN,
                        DEFREKV1,
                        DEFREKV2,
                        IDFOLDER,
                        DATEUPDATE,
                        DATEAISRPP,
                        TAXER,
                        NOTES,
                        REGION,
                        NUM,
                        KVK,
                        KTVK,
                        DKUD,
                        LEADPOS,
                        CHIEFACCPOS,
                        GOVPART,
                        KVED,
                        SECRET,
                        IND_N,
                        KAZ,
                        NAUKA,
                        PRIKAZ,
                        PROW,
                        REG,
                        REGN,
                        SECR,
                        SOB1,
                        STRAT,
                        UPR,
                        MPDEP,
                        MPDIR,
                        MPBRANCH,
                        DKU,
                        ORGSTATUS,
                        ZVITCATEGORY,
                        FULLADDRES,
                        KMPLCODE,
                        DEPT,
                        KNTYPE,
                        STATUTE,
                        REGDATESTATUTE,
                        AVENUMBERS,
                        FILENAMESTATUTE,
                        SRK,
                        HIGHERDEPT,
                        FREE,
                        CODE_HBMPDEP,
                        CODE_HBMPDIR,
                        CODE_HBMPBRANCH,
                        FLAGTRANSM,
                        CONTRSIGN,
                        DUMMY_CODE,
                        GOVREGNAME,
                        PROPERTYNAME,
                        ORGLEGALNAME,
                        ACTIVITYNAME,
                        FINANCNAME,
                        KVKNAME,
                        KTVKNAME,
                        ADMINNAME,
                        TAXINSPNAME,
                        KVEDNAME,
                        ISSUENAME,
                        TCDNUM,
                        DCZNUM,
                        CATPLATNUM,
                        OSONUM,
                        PFUDEPT,
                        PFUPILG,
                        PFUNUM,
                        TCDNAME,
                        DCZNAME,
                        PFUNAME,
                        PLATNAME,
                        OSONAME,
                        PFURESP,
                        KVEDNUM,
                        TAXINSP,
                        ORGLEGALNUM,
                        FSSNUM,
                        FSSNAME,
                        KOATUUNAME,
                        PFUOTVINN,
                        PFUOTVFIO,
                        TAXINSPEDRPOU,
                        IMGPREDSTAMP,
                        IMGBUHSIGN,
                        IMGDIRSIGN,
                        BROSPNUM,
                        MULTISEND,
                        ORG_TYPE_TELDANEX,
                        PROF_RISK_PCT,
                        PROF_RISK,
                        MAINORGSEND,
                        MAINORGMAIL,
                        MAINORGXCHGSERT,
                        DEPTPDR,
                        CHILDORGSEND,
                        BANKFINID,
                        ISGOVORG,
                        GOVTYPE,
                        GOVDEPT,
                        USESDOMAIL,
                        PROCPTAX,
                        DCZADR,
                        USESHORTCURRENCY,
                        HIGHERORGNAME,
                        ISDEPT,
                        BANKFINTYPE,
                        PFUOGU,
                        PFUOGUNAME,
                        RESIDENT,
                        VUPL_ZP1,
                        VUPL_ZP2,
                        TAXINSPNUMFIN,
                        TAXINSPNAMEFIN,
                        PRINTIMGSIGN,
                        DFCHECK,
                        INDFOP,
                        ORGMAIN,
                        MAINORGSHORTNAME,
                        MFOFSS,
                        ACCFSS,
                        NNSIGNERCHECK,
                        AUTOEXPORTPDF,
                        PDFEXPPATH,
                        PDFEXPORTINTERVAL,
                        IMGNNSTAMP,
                        IMGNNSTAMPBZ,
                        IMGBUHSIGNBZ,
                        IMGDIRSIGNBZ,
                        IMGPREDSTAMPBZ,
                        BINARIZEIMG,
                        CDOCCNTUSR,
                        ACCNUM_NDS,
                        REGLIMITHIDE,
                        SINGLETAX_GRP,
                        FSSTVPNUM,
                        USE_MAIN_NAME,
                        EXCISESPOILERHIDE,
                        REG_MIVENO_ONLINE,
                        ACCNUM,
                        ACTUALPACT,
                        ACTUALREPORT,
                        ALLOWGRPREJECT,
                        APTHRD,
                        ARCHIVEPATH,
                        ARCHIVEPER,
                        ARCHIVESAVE,
                        CHILDCOUNT,
                        DFDENIED,
                        DFINVITESHOWN,
                        DFINVITETASK,
                        DRAGMET,
                        DRAGMETDATE,
                        EXPDATE,
                        EXPNUM,
                        KISE,
                        KVKMB,
                        LASTFOLDER,
                        LDATE,
                        LOWEDKPRIORITY,
                        LPERDATE,
                        LPERTYPE,
                        MOBISIGN,
                        NNSWITCHIT,
                        NNSWITCHRT,
                        PFUOTV,
                        PLATNUM,
                        REQACCOUNTANT,
                        REQSEALCOMPANY,
                        ROWCNTRNN,
                        RTFTMPLAUTOIMP,
                        SEND_EDC_INFO,
                        SEND_PARTNER_IFREG,
                        SENDPFUTODPS,
                        SIGNBUH,
                        SIGNKEYTYPE,
                        SIGNPRED,
                        SINGLETAX,
                        STATCD,
                        SYNC,
                        FLAGS,
                        DATA,
                        ALLOWSWINEDUSRCONF,
                        PRINTIMGSTAMP,
                        RTFSIGNERCHECK,
                        SIGNSTAMPSTRONG,
                        FSSUACCNUM,
                        FSSUNUM,
                        FSSUACC,
                        FSSUMFO,
                        FSSUBANKNAME,
                        FSSUNAME,
                        EXCISENUM,
                        EXCISENAME,
                        LEADLASTNAME,
                        LEADNAME,
                        LEADPATRONYM,
                        CHIEFACCLASTNAME,
                        CHIEFACCNAME,
                        CHIEFACCPATRONYM,
                        RROSIGNERCHECK,
                        PRINTNAMEPARTNER,
                        ISRATEVAT,
                        ISRATEEXCISE,
                        RATEVAT,
                        RATEEXCISE,
                        LEI,
                        IMGCOMPLOGO,
                        IMGCOMPLOGOBASE64,
                        KS,
                        ACTSONBASIS,
                        KATOTTG,
                        KATOTTGNAME,
                        OZNKODIF,
                        OZNKOAT,
                        USEUSERIMAGES};
                rowORGRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowORGRow);
                return rowORGRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ORGDataTable cln = ((ORGDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ORGDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGRow NewORGRow() {
                return ((ORGRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ORGRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ORGRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ORGRowChanged != null)) {
                    this.ORGRowChanged(this, new ORGRowChangeEvent(((ORGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ORGRowChanging != null)) {
                    this.ORGRowChanging(this, new ORGRowChangeEvent(((ORGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ORGRowDeleted != null)) {
                    this.ORGRowDeleted(this, new ORGRowChangeEvent(((ORGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ORGRowDeleting != null)) {
                    this.ORGRowDeleting(this, new ORGRowChangeEvent(((ORGRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveORGRow(ORGRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "ORGDataTable";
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
        public partial class HBLICENSEDataTable : global::System.Data.TypedTableBase<HBLICENSERow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnNUM;

            private global::System.Data.DataColumn columnDATEBEG;

            private global::System.Data.DataColumn columnDATEEND;

            private global::System.Data.DataColumn columnKVEDNUMS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBLICENSEDataTable() {
                this.TableName = "HBLICENSE";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBLICENSEDataTable(global::System.Data.DataTable table) {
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
            protected HBLICENSEDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn NUMColumn {
                get {
                    return this.columnNUM;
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

            public global::System.Data.DataColumn KVEDNUMSColumn {
                get {
                    return this.columnKVEDNUMS;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBLICENSERow this[int index] {
                get {
                    return ((HBLICENSERow)(this.Rows[index]));
                }
            }

            public event HBLICENSERowChangeEventHandler HBLICENSERowChanging;

            public event HBLICENSERowChangeEventHandler HBLICENSERowChanged;

            public event HBLICENSERowChangeEventHandler HBLICENSERowDeleting;

            public event HBLICENSERowChangeEventHandler HBLICENSERowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBLICENSERow(HBLICENSERow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBLICENSERow AddHBLICENSERow(long CODE, long IDORG, string NUM, global::System.DateTime DATEBEG, global::System.DateTime DATEEND, string KVEDNUMS) {
                HBLICENSERow rowHBLICENSERow = ((HBLICENSERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDORG,
                        NUM,
                        DATEBEG,
                        DATEEND,
                        KVEDNUMS};
                rowHBLICENSERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBLICENSERow);
                return rowHBLICENSERow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBLICENSEDataTable cln = ((HBLICENSEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBLICENSEDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnNUM = base.Columns["NUM"];
                this.columnDATEBEG = base.Columns["DATEBEG"];
                this.columnDATEEND = base.Columns["DATEEND"];
                this.columnKVEDNUMS = base.Columns["KVEDNUMS"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnNUM = new global::System.Data.DataColumn("NUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNUM);
                this.columnDATEBEG = new global::System.Data.DataColumn("DATEBEG", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEBEG);
                this.columnDATEEND = new global::System.Data.DataColumn("DATEEND", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATEEND);
                this.columnKVEDNUMS = new global::System.Data.DataColumn("KVEDNUMS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKVEDNUMS);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBLICENSERow NewHBLICENSERow() {
                return ((HBLICENSERow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBLICENSERow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBLICENSERow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBLICENSERowChanged != null)) {
                    this.HBLICENSERowChanged(this, new HBLICENSERowChangeEvent(((HBLICENSERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBLICENSERowChanging != null)) {
                    this.HBLICENSERowChanging(this, new HBLICENSERowChangeEvent(((HBLICENSERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBLICENSERowDeleted != null)) {
                    this.HBLICENSERowDeleted(this, new HBLICENSERowChangeEvent(((HBLICENSERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBLICENSERowDeleting != null)) {
                    this.HBLICENSERowDeleting(this, new HBLICENSERowChangeEvent(((HBLICENSERow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBLICENSERow(HBLICENSERow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "HBLICENSEDataTable";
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
        public partial class HBLICCONDataTable : global::System.Data.TypedTableBase<HBLICCONRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDLICENSE;

            private global::System.Data.DataColumn columnIDKVED;

            private global::System.Data.DataColumn columnKVEDNUM;

            private global::System.Data.DataColumn columnKVEDNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBLICCONDataTable() {
                this.TableName = "HBLICCON";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal HBLICCONDataTable(global::System.Data.DataTable table) {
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
            protected HBLICCONDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn IDLICENSEColumn {
                get {
                    return this.columnIDLICENSE;
                }
            }

            public global::System.Data.DataColumn IDKVEDColumn {
                get {
                    return this.columnIDKVED;
                }
            }

            public global::System.Data.DataColumn KVEDNUMColumn {
                get {
                    return this.columnKVEDNUM;
                }
            }

            public global::System.Data.DataColumn KVEDNAMEColumn {
                get {
                    return this.columnKVEDNAME;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public HBLICCONRow this[int index] {
                get {
                    return ((HBLICCONRow)(this.Rows[index]));
                }
            }

            public event HBLICCONRowChangeEventHandler HBLICCONRowChanging;

            public event HBLICCONRowChangeEventHandler HBLICCONRowChanged;

            public event HBLICCONRowChangeEventHandler HBLICCONRowDeleting;

            public event HBLICCONRowChangeEventHandler HBLICCONRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddHBLICCONRow(HBLICCONRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBLICCONRow AddHBLICCONRow(long CODE, long IDLICENSE, long IDKVED, string KVEDNUM, string KVEDNAME) {
                HBLICCONRow rowHBLICCONRow = ((HBLICCONRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDLICENSE,
                        IDKVED,
                        KVEDNUM,
                        KVEDNAME};
                rowHBLICCONRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHBLICCONRow);
                return rowHBLICCONRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                HBLICCONDataTable cln = ((HBLICCONDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HBLICCONDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDLICENSE = base.Columns["IDLICENSE"];
                this.columnIDKVED = base.Columns["IDKVED"];
                this.columnKVEDNUM = base.Columns["KVEDNUM"];
                this.columnKVEDNAME = base.Columns["KVEDNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDLICENSE = new global::System.Data.DataColumn("IDLICENSE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDLICENSE);
                this.columnIDKVED = new global::System.Data.DataColumn("IDKVED", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDKVED);
                this.columnKVEDNUM = new global::System.Data.DataColumn("KVEDNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKVEDNUM);
                this.columnKVEDNAME = new global::System.Data.DataColumn("KVEDNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKVEDNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBLICCONRow NewHBLICCONRow() {
                return ((HBLICCONRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HBLICCONRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(HBLICCONRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HBLICCONRowChanged != null)) {
                    this.HBLICCONRowChanged(this, new HBLICCONRowChangeEvent(((HBLICCONRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HBLICCONRowChanging != null)) {
                    this.HBLICCONRowChanging(this, new HBLICCONRowChangeEvent(((HBLICCONRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HBLICCONRowDeleted != null)) {
                    this.HBLICCONRowDeleted(this, new HBLICCONRowChangeEvent(((HBLICCONRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HBLICCONRowDeleting != null)) {
                    this.HBLICCONRowDeleting(this, new HBLICCONRowChangeEvent(((HBLICCONRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveHBLICCONRow(HBLICCONRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "HBLICCONDataTable";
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
        public partial class ABFOLDERSDataTable : global::System.Data.TypedTableBase<ABFOLDERSRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDPARENT;

            private global::System.Data.DataColumn columnFOLDERNAME;

            private global::System.Data.DataColumn columnABFOLDERSRowParent;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ABFOLDERSDataTable() {
                this.TableName = "ABFOLDERS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ABFOLDERSDataTable(global::System.Data.DataTable table) {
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
            protected ABFOLDERSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn IDPARENTColumn {
                get {
                    return this.columnIDPARENT;
                }
            }

            public global::System.Data.DataColumn FOLDERNAMEColumn {
                get {
                    return this.columnFOLDERNAME;
                }
            }

            public global::System.Data.DataColumn ABFOLDERSRowParentColumn {
                get {
                    return this.columnABFOLDERSRowParent;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ABFOLDERSRow this[int index] {
                get {
                    return ((ABFOLDERSRow)(this.Rows[index]));
                }
            }

            public event ABFOLDERSRowChangeEventHandler ABFOLDERSRowChanging;

            public event ABFOLDERSRowChangeEventHandler ABFOLDERSRowChanged;

            public event ABFOLDERSRowChangeEventHandler ABFOLDERSRowDeleting;

            public event ABFOLDERSRowChangeEventHandler ABFOLDERSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddABFOLDERSRow(ABFOLDERSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ABFOLDERSRow AddABFOLDERSRow(long CODE, long IDPARENT, string FOLDERNAME, ABFOLDERSRow ABFOLDERSRowParent) {
                ABFOLDERSRow rowABFOLDERSRow = ((ABFOLDERSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDPARENT,
                        FOLDERNAME,
                        ABFOLDERSRowParent};
                rowABFOLDERSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowABFOLDERSRow);
                return rowABFOLDERSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ABFOLDERSDataTable cln = ((ABFOLDERSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ABFOLDERSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDPARENT = base.Columns["IDPARENT"];
                this.columnFOLDERNAME = base.Columns["FOLDERNAME"];
                this.columnABFOLDERSRowParent = base.Columns["ABFOLDERSRowParent"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDPARENT = new global::System.Data.DataColumn("IDPARENT", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDPARENT);
                this.columnFOLDERNAME = new global::System.Data.DataColumn("FOLDERNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFOLDERNAME);
                this.columnABFOLDERSRowParent = new global::System.Data.DataColumn("ABFOLDERSRowParent", typeof(ABFOLDERSRow), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnABFOLDERSRowParent);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ABFOLDERSRow NewABFOLDERSRow() {
                return ((ABFOLDERSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ABFOLDERSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ABFOLDERSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ABFOLDERSRowChanged != null)) {
                    this.ABFOLDERSRowChanged(this, new ABFOLDERSRowChangeEvent(((ABFOLDERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ABFOLDERSRowChanging != null)) {
                    this.ABFOLDERSRowChanging(this, new ABFOLDERSRowChangeEvent(((ABFOLDERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ABFOLDERSRowDeleted != null)) {
                    this.ABFOLDERSRowDeleted(this, new ABFOLDERSRowChangeEvent(((ABFOLDERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ABFOLDERSRowDeleting != null)) {
                    this.ABFOLDERSRowDeleting(this, new ABFOLDERSRowChangeEvent(((ABFOLDERSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveABFOLDERSRow(ABFOLDERSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "ABFOLDERSDataTable";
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
        public partial class CheckedOrgSLDataTable : global::System.Data.TypedTableBase<CheckedOrgSLRow> {

            private global::System.Data.DataColumn columnorg_id;

            private global::System.Data.DataColumn columnorg_edrpou;

            private global::System.Data.DataColumn columnorg_dept;

            private global::System.Data.DataColumn columnorg_shortname;

            private global::System.Data.DataColumn columnorg_name;

            private global::System.Data.DataColumn columnchecked;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CheckedOrgSLDataTable() {
                this.TableName = "CheckedOrgSL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal CheckedOrgSLDataTable(global::System.Data.DataTable table) {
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
            protected CheckedOrgSLDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn org_idColumn {
                get {
                    return this.columnorg_id;
                }
            }

            public global::System.Data.DataColumn org_edrpouColumn {
                get {
                    return this.columnorg_edrpou;
                }
            }

            public global::System.Data.DataColumn org_deptColumn {
                get {
                    return this.columnorg_dept;
                }
            }

            public global::System.Data.DataColumn org_shortnameColumn {
                get {
                    return this.columnorg_shortname;
                }
            }

            public global::System.Data.DataColumn org_nameColumn {
                get {
                    return this.columnorg_name;
                }
            }

            public global::System.Data.DataColumn checkedColumn {
                get {
                    return this.columnchecked;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public CheckedOrgSLRow this[int index] {
                get {
                    return ((CheckedOrgSLRow)(this.Rows[index]));
                }
            }

            public event CheckedOrgSLRowChangeEventHandler CheckedOrgSLRowChanging;

            public event CheckedOrgSLRowChangeEventHandler CheckedOrgSLRowChanged;

            public event CheckedOrgSLRowChangeEventHandler CheckedOrgSLRowDeleting;

            public event CheckedOrgSLRowChangeEventHandler CheckedOrgSLRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddCheckedOrgSLRow(CheckedOrgSLRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CheckedOrgSLRow AddCheckedOrgSLRow(long org_id, string org_edrpou, string org_dept, string org_shortname, string org_name, bool @checked) {
                CheckedOrgSLRow rowCheckedOrgSLRow = ((CheckedOrgSLRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        org_id,
                        org_edrpou,
                        org_dept,
                        org_shortname,
                        org_name,
                        @checked};
                rowCheckedOrgSLRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCheckedOrgSLRow);
                return rowCheckedOrgSLRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                CheckedOrgSLDataTable cln = ((CheckedOrgSLDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CheckedOrgSLDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnorg_id = base.Columns["org_id"];
                this.columnorg_edrpou = base.Columns["org_edrpou"];
                this.columnorg_dept = base.Columns["org_dept"];
                this.columnorg_shortname = base.Columns["org_shortname"];
                this.columnorg_name = base.Columns["org_name"];
                this.columnchecked = base.Columns["checked"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnorg_id = new global::System.Data.DataColumn("org_id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorg_id);
                this.columnorg_edrpou = new global::System.Data.DataColumn("org_edrpou", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorg_edrpou);
                this.columnorg_dept = new global::System.Data.DataColumn("org_dept", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorg_dept);
                this.columnorg_shortname = new global::System.Data.DataColumn("org_shortname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorg_shortname);
                this.columnorg_name = new global::System.Data.DataColumn("org_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnorg_name);
                this.columnchecked = new global::System.Data.DataColumn("checked", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnchecked);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CheckedOrgSLRow NewCheckedOrgSLRow() {
                return ((CheckedOrgSLRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CheckedOrgSLRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(CheckedOrgSLRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CheckedOrgSLRowChanged != null)) {
                    this.CheckedOrgSLRowChanged(this, new CheckedOrgSLRowChangeEvent(((CheckedOrgSLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CheckedOrgSLRowChanging != null)) {
                    this.CheckedOrgSLRowChanging(this, new CheckedOrgSLRowChangeEvent(((CheckedOrgSLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CheckedOrgSLRowDeleted != null)) {
                    this.CheckedOrgSLRowDeleted(this, new CheckedOrgSLRowChangeEvent(((CheckedOrgSLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CheckedOrgSLRowDeleting != null)) {
                    this.CheckedOrgSLRowDeleting(this, new CheckedOrgSLRowChangeEvent(((CheckedOrgSLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveCheckedOrgSLRow(CheckedOrgSLRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "CheckedOrgSLDataTable";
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
        public partial class ORGNPFDataTable : global::System.Data.TypedTableBase<ORGNPFRow> {

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnNAMENPF;

            private global::System.Data.DataColumn columnEDRPOUNPF;

            private global::System.Data.DataColumn columnADRNPF;

            private global::System.Data.DataColumn columnTELCODENPF;

            private global::System.Data.DataColumn columnTELNUMNPF;

            private global::System.Data.DataColumn columnFAXNPF;

            private global::System.Data.DataColumn columnEMAILNPF;

            private global::System.Data.DataColumn columnWEBSITENPF;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGNPFDataTable() {
                this.TableName = "ORGNPF";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGNPFDataTable(global::System.Data.DataTable table) {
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
            protected ORGNPFDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn NAMENPFColumn {
                get {
                    return this.columnNAMENPF;
                }
            }

            public global::System.Data.DataColumn EDRPOUNPFColumn {
                get {
                    return this.columnEDRPOUNPF;
                }
            }

            public global::System.Data.DataColumn ADRNPFColumn {
                get {
                    return this.columnADRNPF;
                }
            }

            public global::System.Data.DataColumn TELCODENPFColumn {
                get {
                    return this.columnTELCODENPF;
                }
            }

            public global::System.Data.DataColumn TELNUMNPFColumn {
                get {
                    return this.columnTELNUMNPF;
                }
            }

            public global::System.Data.DataColumn FAXNPFColumn {
                get {
                    return this.columnFAXNPF;
                }
            }

            public global::System.Data.DataColumn EMAILNPFColumn {
                get {
                    return this.columnEMAILNPF;
                }
            }

            public global::System.Data.DataColumn WEBSITENPFColumn {
                get {
                    return this.columnWEBSITENPF;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ORGNPFRow this[int index] {
                get {
                    return ((ORGNPFRow)(this.Rows[index]));
                }
            }

            public event ORGNPFRowChangeEventHandler ORGNPFRowChanging;

            public event ORGNPFRowChangeEventHandler ORGNPFRowChanged;

            public event ORGNPFRowChangeEventHandler ORGNPFRowDeleting;

            public event ORGNPFRowChangeEventHandler ORGNPFRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddORGNPFRow(ORGNPFRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGNPFRow AddORGNPFRow(long CODE, long IDORG, string NAMENPF, string EDRPOUNPF, string ADRNPF, string TELCODENPF, string TELNUMNPF, string FAXNPF, string EMAILNPF, string WEBSITENPF) {
                ORGNPFRow rowORGNPFRow = ((ORGNPFRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CODE,
                        IDORG,
                        NAMENPF,
                        EDRPOUNPF,
                        ADRNPF,
                        TELCODENPF,
                        TELNUMNPF,
                        FAXNPF,
                        EMAILNPF,
                        WEBSITENPF};
                rowORGNPFRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowORGNPFRow);
                return rowORGNPFRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ORGNPFDataTable cln = ((ORGNPFDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ORGNPFDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCODE = base.Columns["CODE"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnNAMENPF = base.Columns["NAMENPF"];
                this.columnEDRPOUNPF = base.Columns["EDRPOUNPF"];
                this.columnADRNPF = base.Columns["ADRNPF"];
                this.columnTELCODENPF = base.Columns["TELCODENPF"];
                this.columnTELNUMNPF = base.Columns["TELNUMNPF"];
                this.columnFAXNPF = base.Columns["FAXNPF"];
                this.columnEMAILNPF = base.Columns["EMAILNPF"];
                this.columnWEBSITENPF = base.Columns["WEBSITENPF"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnNAMENPF = new global::System.Data.DataColumn("NAMENPF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAMENPF);
                this.columnEDRPOUNPF = new global::System.Data.DataColumn("EDRPOUNPF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDRPOUNPF);
                this.columnADRNPF = new global::System.Data.DataColumn("ADRNPF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADRNPF);
                this.columnTELCODENPF = new global::System.Data.DataColumn("TELCODENPF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTELCODENPF);
                this.columnTELNUMNPF = new global::System.Data.DataColumn("TELNUMNPF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTELNUMNPF);
                this.columnFAXNPF = new global::System.Data.DataColumn("FAXNPF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAXNPF);
                this.columnEMAILNPF = new global::System.Data.DataColumn("EMAILNPF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAILNPF);
                this.columnWEBSITENPF = new global::System.Data.DataColumn("WEBSITENPF", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWEBSITENPF);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGNPFRow NewORGNPFRow() {
                return ((ORGNPFRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ORGNPFRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ORGNPFRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ORGNPFRowChanged != null)) {
                    this.ORGNPFRowChanged(this, new ORGNPFRowChangeEvent(((ORGNPFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ORGNPFRowChanging != null)) {
                    this.ORGNPFRowChanging(this, new ORGNPFRowChangeEvent(((ORGNPFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ORGNPFRowDeleted != null)) {
                    this.ORGNPFRowDeleted(this, new ORGNPFRowChangeEvent(((ORGNPFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ORGNPFRowDeleting != null)) {
                    this.ORGNPFRowDeleting(this, new ORGNPFRowChangeEvent(((ORGNPFRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveORGNPFRow(ORGNPFRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "ORGNPFDataTable";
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
        public partial class ORGADRDataTable : global::System.Data.TypedTableBase<ORGADRRow> {

            private global::System.Data.DataColumn columnAPARTNUM;

            private global::System.Data.DataColumn columnAPARTTYPE;

            private global::System.Data.DataColumn columnAPARTTYPENAME;

            private global::System.Data.DataColumn columnBUILDLETTER;

            private global::System.Data.DataColumn columnBUILDNUM;

            private global::System.Data.DataColumn columnCITYTYPE;

            private global::System.Data.DataColumn columnCITYTYPENAME;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnCORPSNUM;

            private global::System.Data.DataColumn columnCOUNTRY;

            private global::System.Data.DataColumn columnCOUNTRYNAME;

            private global::System.Data.DataColumn columnEMAIL;

            private global::System.Data.DataColumn columnFULLORGADR;

            private global::System.Data.DataColumn columnJUR;

            private global::System.Data.DataColumn columnLOCALITYNAME;

            private global::System.Data.DataColumn columnLOCALITY;

            private global::System.Data.DataColumn columnREGIONNAME;

            private global::System.Data.DataColumn columnREGION;

            private global::System.Data.DataColumn columnSTREETCATNAME;

            private global::System.Data.DataColumn columnSTREETNAME;

            private global::System.Data.DataColumn columnZIP;

            private global::System.Data.DataColumn columnORG;

            private global::System.Data.DataColumn columnREGIONNUM;

            private global::System.Data.DataColumn columnSTREET;

            private global::System.Data.DataColumn columnSTREETCAT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRDataTable() {
                this.TableName = "ORGADR";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGADRDataTable(global::System.Data.DataTable table) {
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
            protected ORGADRDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn APARTNUMColumn {
                get {
                    return this.columnAPARTNUM;
                }
            }

            public global::System.Data.DataColumn APARTTYPEColumn {
                get {
                    return this.columnAPARTTYPE;
                }
            }

            public global::System.Data.DataColumn APARTTYPENAMEColumn {
                get {
                    return this.columnAPARTTYPENAME;
                }
            }

            public global::System.Data.DataColumn BUILDLETTERColumn {
                get {
                    return this.columnBUILDLETTER;
                }
            }

            public global::System.Data.DataColumn BUILDNUMColumn {
                get {
                    return this.columnBUILDNUM;
                }
            }

            public global::System.Data.DataColumn CITYTYPEColumn {
                get {
                    return this.columnCITYTYPE;
                }
            }

            public global::System.Data.DataColumn CITYTYPENAMEColumn {
                get {
                    return this.columnCITYTYPENAME;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn CORPSNUMColumn {
                get {
                    return this.columnCORPSNUM;
                }
            }

            public global::System.Data.DataColumn COUNTRYColumn {
                get {
                    return this.columnCOUNTRY;
                }
            }

            public global::System.Data.DataColumn COUNTRYNAMEColumn {
                get {
                    return this.columnCOUNTRYNAME;
                }
            }

            public global::System.Data.DataColumn EMAILColumn {
                get {
                    return this.columnEMAIL;
                }
            }

            public global::System.Data.DataColumn FULLORGADRColumn {
                get {
                    return this.columnFULLORGADR;
                }
            }

            public global::System.Data.DataColumn JURColumn {
                get {
                    return this.columnJUR;
                }
            }

            public global::System.Data.DataColumn LOCALITYNAMEColumn {
                get {
                    return this.columnLOCALITYNAME;
                }
            }

            public global::System.Data.DataColumn LOCALITYColumn {
                get {
                    return this.columnLOCALITY;
                }
            }

            public global::System.Data.DataColumn REGIONNAMEColumn {
                get {
                    return this.columnREGIONNAME;
                }
            }

            public global::System.Data.DataColumn REGIONColumn {
                get {
                    return this.columnREGION;
                }
            }

            public global::System.Data.DataColumn STREETCATNAMEColumn {
                get {
                    return this.columnSTREETCATNAME;
                }
            }

            public global::System.Data.DataColumn STREETNAMEColumn {
                get {
                    return this.columnSTREETNAME;
                }
            }

            public global::System.Data.DataColumn ZIPColumn {
                get {
                    return this.columnZIP;
                }
            }

            public global::System.Data.DataColumn ORGColumn {
                get {
                    return this.columnORG;
                }
            }

            public global::System.Data.DataColumn REGIONNUMColumn {
                get {
                    return this.columnREGIONNUM;
                }
            }

            public global::System.Data.DataColumn STREETColumn {
                get {
                    return this.columnSTREET;
                }
            }

            public global::System.Data.DataColumn STREETCATColumn {
                get {
                    return this.columnSTREETCAT;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ORGADRRow this[int index] {
                get {
                    return ((ORGADRRow)(this.Rows[index]));
                }
            }

            public event ORGADRRowChangeEventHandler ORGADRRowChanging;

            public event ORGADRRowChangeEventHandler ORGADRRowChanged;

            public event ORGADRRowChangeEventHandler ORGADRRowDeleting;

            public event ORGADRRowChangeEventHandler ORGADRRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddORGADRRow(ORGADRRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRRow AddORGADRRow(string APARTNUM, int APARTTYPE, string APARTTYPENAME, string BUILDLETTER, string BUILDNUM, string CITYTYPE, string CITYTYPENAME, int CODE, string CORPSNUM, double COUNTRY, string COUNTRYNAME, string EMAIL, string FULLORGADR, int JUR, string LOCALITYNAME, double LOCALITY, string REGIONNAME, double REGION, string STREETCATNAME, string STREETNAME, string ZIP, long ORG, string REGIONNUM, double STREET, double STREETCAT) {
                ORGADRRow rowORGADRRow = ((ORGADRRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        APARTNUM,
                        APARTTYPE,
                        APARTTYPENAME,
                        BUILDLETTER,
                        BUILDNUM,
                        CITYTYPE,
                        CITYTYPENAME,
                        CODE,
                        CORPSNUM,
                        COUNTRY,
                        COUNTRYNAME,
                        EMAIL,
                        FULLORGADR,
                        JUR,
                        LOCALITYNAME,
                        LOCALITY,
                        REGIONNAME,
                        REGION,
                        STREETCATNAME,
                        STREETNAME,
                        ZIP,
                        ORG,
                        REGIONNUM,
                        STREET,
                        STREETCAT};
                rowORGADRRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowORGADRRow);
                return rowORGADRRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ORGADRDataTable cln = ((ORGADRDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ORGADRDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnAPARTNUM = base.Columns["APARTNUM"];
                this.columnAPARTTYPE = base.Columns["APARTTYPE"];
                this.columnAPARTTYPENAME = base.Columns["APARTTYPENAME"];
                this.columnBUILDLETTER = base.Columns["BUILDLETTER"];
                this.columnBUILDNUM = base.Columns["BUILDNUM"];
                this.columnCITYTYPE = base.Columns["CITYTYPE"];
                this.columnCITYTYPENAME = base.Columns["CITYTYPENAME"];
                this.columnCODE = base.Columns["CODE"];
                this.columnCORPSNUM = base.Columns["CORPSNUM"];
                this.columnCOUNTRY = base.Columns["COUNTRY"];
                this.columnCOUNTRYNAME = base.Columns["COUNTRYNAME"];
                this.columnEMAIL = base.Columns["EMAIL"];
                this.columnFULLORGADR = base.Columns["FULLORGADR"];
                this.columnJUR = base.Columns["JUR"];
                this.columnLOCALITYNAME = base.Columns["LOCALITYNAME"];
                this.columnLOCALITY = base.Columns["LOCALITY"];
                this.columnREGIONNAME = base.Columns["REGIONNAME"];
                this.columnREGION = base.Columns["REGION"];
                this.columnSTREETCATNAME = base.Columns["STREETCATNAME"];
                this.columnSTREETNAME = base.Columns["STREETNAME"];
                this.columnZIP = base.Columns["ZIP"];
                this.columnORG = base.Columns["ORG"];
                this.columnREGIONNUM = base.Columns["REGIONNUM"];
                this.columnSTREET = base.Columns["STREET"];
                this.columnSTREETCAT = base.Columns["STREETCAT"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnAPARTNUM = new global::System.Data.DataColumn("APARTNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPARTNUM);
                this.columnAPARTTYPE = new global::System.Data.DataColumn("APARTTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPARTTYPE);
                this.columnAPARTTYPENAME = new global::System.Data.DataColumn("APARTTYPENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPARTTYPENAME);
                this.columnBUILDLETTER = new global::System.Data.DataColumn("BUILDLETTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUILDLETTER);
                this.columnBUILDNUM = new global::System.Data.DataColumn("BUILDNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBUILDNUM);
                this.columnCITYTYPE = new global::System.Data.DataColumn("CITYTYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCITYTYPE);
                this.columnCITYTYPENAME = new global::System.Data.DataColumn("CITYTYPENAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCITYTYPENAME);
                // the district's name, which the address's text (Utils.GetAddress) reads with the others' names
                base.Columns.Add(new global::System.Data.DataColumn("AREANAME", typeof(string), null, global::System.Data.MappingType.Element));
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                // a new address takes a negative code until the save draws its own (the wizard's address editors count on it)
                this.columnCODE.AutoIncrement = true;
                this.columnCODE.AutoIncrementSeed = -1;
                this.columnCODE.AutoIncrementStep = -1;
                this.columnCORPSNUM = new global::System.Data.DataColumn("CORPSNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCORPSNUM);
                this.columnCOUNTRY = new global::System.Data.DataColumn("COUNTRY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOUNTRY);
                this.columnCOUNTRYNAME = new global::System.Data.DataColumn("COUNTRYNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOUNTRYNAME);
                this.columnEMAIL = new global::System.Data.DataColumn("EMAIL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMAIL);
                this.columnFULLORGADR = new global::System.Data.DataColumn("FULLORGADR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFULLORGADR);
                this.columnJUR = new global::System.Data.DataColumn("JUR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJUR);
                this.columnLOCALITYNAME = new global::System.Data.DataColumn("LOCALITYNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLOCALITYNAME);
                this.columnLOCALITY = new global::System.Data.DataColumn("LOCALITY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLOCALITY);
                this.columnREGIONNAME = new global::System.Data.DataColumn("REGIONNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREGIONNAME);
                this.columnREGION = new global::System.Data.DataColumn("REGION", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREGION);
                this.columnSTREETCATNAME = new global::System.Data.DataColumn("STREETCATNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREETCATNAME);
                this.columnSTREETNAME = new global::System.Data.DataColumn("STREETNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREETNAME);
                this.columnZIP = new global::System.Data.DataColumn("ZIP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZIP);
                this.columnORG = new global::System.Data.DataColumn("ORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG);
                this.columnREGIONNUM = new global::System.Data.DataColumn("REGIONNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREGIONNUM);
                this.columnSTREET = new global::System.Data.DataColumn("STREET", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREET);
                this.columnSTREETCAT = new global::System.Data.DataColumn("STREETCAT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSTREETCAT);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRRow NewORGADRRow() {
                return ((ORGADRRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ORGADRRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ORGADRRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ORGADRRowChanged != null)) {
                    this.ORGADRRowChanged(this, new ORGADRRowChangeEvent(((ORGADRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ORGADRRowChanging != null)) {
                    this.ORGADRRowChanging(this, new ORGADRRowChangeEvent(((ORGADRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ORGADRRowDeleted != null)) {
                    this.ORGADRRowDeleted(this, new ORGADRRowChangeEvent(((ORGADRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ORGADRRowDeleting != null)) {
                    this.ORGADRRowDeleting(this, new ORGADRRowChangeEvent(((ORGADRRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveORGADRRow(ORGADRRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "ORGADRDataTable";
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
        public partial class ORGADRFNDDataTable : global::System.Data.TypedTableBase<ORGADRFNDRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRFNDDataTable() {
                this.TableName = "ORGADRFND";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGADRFNDDataTable(global::System.Data.DataTable table) {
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
            protected ORGADRFNDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ORGADRFNDRow this[int index] {
                get {
                    return ((ORGADRFNDRow)(this.Rows[index]));
                }
            }

            public event ORGADRFNDRowChangeEventHandler ORGADRFNDRowChanging;

            public event ORGADRFNDRowChangeEventHandler ORGADRFNDRowChanged;

            public event ORGADRFNDRowChangeEventHandler ORGADRFNDRowDeleting;

            public event ORGADRFNDRowChangeEventHandler ORGADRFNDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddORGADRFNDRow(ORGADRFNDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRFNDRow AddORGADRFNDRow() {
                ORGADRFNDRow rowORGADRFNDRow = ((ORGADRFNDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowORGADRFNDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowORGADRFNDRow);
                return rowORGADRFNDRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ORGADRFNDDataTable cln = ((ORGADRFNDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ORGADRFNDDataTable();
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
            public ORGADRFNDRow NewORGADRFNDRow() {
                return ((ORGADRFNDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ORGADRFNDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ORGADRFNDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ORGADRFNDRowChanged != null)) {
                    this.ORGADRFNDRowChanged(this, new ORGADRFNDRowChangeEvent(((ORGADRFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ORGADRFNDRowChanging != null)) {
                    this.ORGADRFNDRowChanging(this, new ORGADRFNDRowChangeEvent(((ORGADRFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ORGADRFNDRowDeleted != null)) {
                    this.ORGADRFNDRowDeleted(this, new ORGADRFNDRowChangeEvent(((ORGADRFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ORGADRFNDRowDeleting != null)) {
                    this.ORGADRFNDRowDeleting(this, new ORGADRFNDRowChangeEvent(((ORGADRFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveORGADRFNDRow(ORGADRFNDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "ORGADRFNDDataTable";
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
        public partial class ORGADRTELDataTable : global::System.Data.TypedTableBase<ORGADRTELRow> {

            private global::System.Data.DataColumn columnORGADR;

            private global::System.Data.DataColumn columnCITYCODE;

            private global::System.Data.DataColumn columnFAX;

            private global::System.Data.DataColumn columnTELNUM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRTELDataTable() {
                this.TableName = "ORGADRTEL";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGADRTELDataTable(global::System.Data.DataTable table) {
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
            protected ORGADRTELDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ORGADRColumn {
                get {
                    return this.columnORGADR;
                }
            }

            public global::System.Data.DataColumn CITYCODEColumn {
                get {
                    return this.columnCITYCODE;
                }
            }

            public global::System.Data.DataColumn FAXColumn {
                get {
                    return this.columnFAX;
                }
            }

            public global::System.Data.DataColumn TELNUMColumn {
                get {
                    return this.columnTELNUM;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ORGADRTELRow this[int index] {
                get {
                    return ((ORGADRTELRow)(this.Rows[index]));
                }
            }

            public event ORGADRTELRowChangeEventHandler ORGADRTELRowChanging;

            public event ORGADRTELRowChangeEventHandler ORGADRTELRowChanged;

            public event ORGADRTELRowChangeEventHandler ORGADRTELRowDeleting;

            public event ORGADRTELRowChangeEventHandler ORGADRTELRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddORGADRTELRow(ORGADRTELRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRTELRow AddORGADRTELRow(int ORGADR, long CITYCODE, string FAX, string TELNUM) {
                ORGADRTELRow rowORGADRTELRow = ((ORGADRTELRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ORGADR,
                        CITYCODE,
                        FAX,
                        TELNUM};
                rowORGADRTELRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowORGADRTELRow);
                return rowORGADRTELRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ORGADRTELDataTable cln = ((ORGADRTELDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ORGADRTELDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnORGADR = base.Columns["ORGADR"];
                this.columnCITYCODE = base.Columns["CITYCODE"];
                this.columnFAX = base.Columns["FAX"];
                this.columnTELNUM = base.Columns["TELNUM"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnORGADR = new global::System.Data.DataColumn("ORGADR", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORGADR);
                this.columnCITYCODE = new global::System.Data.DataColumn("CITYCODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCITYCODE);
                this.columnFAX = new global::System.Data.DataColumn("FAX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFAX);
                this.columnTELNUM = new global::System.Data.DataColumn("TELNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTELNUM);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRTELRow NewORGADRTELRow() {
                return ((ORGADRTELRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ORGADRTELRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ORGADRTELRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ORGADRTELRowChanged != null)) {
                    this.ORGADRTELRowChanged(this, new ORGADRTELRowChangeEvent(((ORGADRTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ORGADRTELRowChanging != null)) {
                    this.ORGADRTELRowChanging(this, new ORGADRTELRowChangeEvent(((ORGADRTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ORGADRTELRowDeleted != null)) {
                    this.ORGADRTELRowDeleted(this, new ORGADRTELRowChangeEvent(((ORGADRTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ORGADRTELRowDeleting != null)) {
                    this.ORGADRTELRowDeleting(this, new ORGADRTELRowChangeEvent(((ORGADRTELRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveORGADRTELRow(ORGADRTELRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "ORGADRTELDataTable";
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
        public partial class ORGADRTELFNDDataTable : global::System.Data.TypedTableBase<ORGADRTELFNDRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRTELFNDDataTable() {
                this.TableName = "ORGADRTELFND";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGADRTELFNDDataTable(global::System.Data.DataTable table) {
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
            protected ORGADRTELFNDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ORGADRTELFNDRow this[int index] {
                get {
                    return ((ORGADRTELFNDRow)(this.Rows[index]));
                }
            }

            public event ORGADRTELFNDRowChangeEventHandler ORGADRTELFNDRowChanging;

            public event ORGADRTELFNDRowChangeEventHandler ORGADRTELFNDRowChanged;

            public event ORGADRTELFNDRowChangeEventHandler ORGADRTELFNDRowDeleting;

            public event ORGADRTELFNDRowChangeEventHandler ORGADRTELFNDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddORGADRTELFNDRow(ORGADRTELFNDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRTELFNDRow AddORGADRTELFNDRow() {
                ORGADRTELFNDRow rowORGADRTELFNDRow = ((ORGADRTELFNDRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowORGADRTELFNDRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowORGADRTELFNDRow);
                return rowORGADRTELFNDRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ORGADRTELFNDDataTable cln = ((ORGADRTELFNDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ORGADRTELFNDDataTable();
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
            public ORGADRTELFNDRow NewORGADRTELFNDRow() {
                return ((ORGADRTELFNDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ORGADRTELFNDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ORGADRTELFNDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ORGADRTELFNDRowChanged != null)) {
                    this.ORGADRTELFNDRowChanged(this, new ORGADRTELFNDRowChangeEvent(((ORGADRTELFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ORGADRTELFNDRowChanging != null)) {
                    this.ORGADRTELFNDRowChanging(this, new ORGADRTELFNDRowChangeEvent(((ORGADRTELFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ORGADRTELFNDRowDeleted != null)) {
                    this.ORGADRTELFNDRowDeleted(this, new ORGADRTELFNDRowChangeEvent(((ORGADRTELFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ORGADRTELFNDRowDeleting != null)) {
                    this.ORGADRTELFNDRowDeleting(this, new ORGADRTELFNDRowChangeEvent(((ORGADRTELFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveORGADRTELFNDRow(ORGADRTELFNDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "ORGADRTELFNDDataTable";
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
        public partial class ORGBNKDataTable : global::System.Data.TypedTableBase<ORGBNKRow> {

            private global::System.Data.DataColumn columnMAIN;

            private global::System.Data.DataColumn columnACCNUM;

            private global::System.Data.DataColumn columnBANK;

            private global::System.Data.DataColumn columnBANKNAME;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnORG;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGBNKDataTable() {
                this.TableName = "ORGBNK";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGBNKDataTable(global::System.Data.DataTable table) {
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
            protected ORGBNKDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn MAINColumn {
                get {
                    return this.columnMAIN;
                }
            }

            public global::System.Data.DataColumn ACCNUMColumn {
                get {
                    return this.columnACCNUM;
                }
            }

            public global::System.Data.DataColumn BANKColumn {
                get {
                    return this.columnBANK;
                }
            }

            public global::System.Data.DataColumn BANKNAMEColumn {
                get {
                    return this.columnBANKNAME;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn ORGColumn {
                get {
                    return this.columnORG;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ORGBNKRow this[int index] {
                get {
                    return ((ORGBNKRow)(this.Rows[index]));
                }
            }

            public event ORGBNKRowChangeEventHandler ORGBNKRowChanging;

            public event ORGBNKRowChangeEventHandler ORGBNKRowChanged;

            public event ORGBNKRowChangeEventHandler ORGBNKRowDeleting;

            public event ORGBNKRowChangeEventHandler ORGBNKRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddORGBNKRow(ORGBNKRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGBNKRow AddORGBNKRow(int MAIN, string ACCNUM, string BANK, string BANKNAME, int CODE, long ORG) {
                ORGBNKRow rowORGBNKRow = ((ORGBNKRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MAIN,
                        ACCNUM,
                        BANK,
                        BANKNAME,
                        CODE,
                        ORG};
                rowORGBNKRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowORGBNKRow);
                return rowORGBNKRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ORGBNKDataTable cln = ((ORGBNKDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ORGBNKDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnMAIN = base.Columns["MAIN"];
                this.columnACCNUM = base.Columns["ACCNUM"];
                this.columnBANK = base.Columns["BANK"];
                this.columnBANKNAME = base.Columns["BANKNAME"];
                this.columnCODE = base.Columns["CODE"];
                this.columnORG = base.Columns["ORG"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnMAIN = new global::System.Data.DataColumn("MAIN", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAIN);
                this.columnACCNUM = new global::System.Data.DataColumn("ACCNUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnACCNUM);
                this.columnBANK = new global::System.Data.DataColumn("BANK", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBANK);
                this.columnBANKNAME = new global::System.Data.DataColumn("BANKNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBANKNAME);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnORG = new global::System.Data.DataColumn("ORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG);
                // The account's editor (FormOrgBnkEdit) binds its type and currency with their books' names and the bank's code.
                base.Columns.Add("ACCTYPE", typeof(int));
                base.Columns.Add("CURRENCY", typeof(int));
                base.Columns.Add("ACCTYPENAME", typeof(string));
                base.Columns.Add("CURRNAME", typeof(string));
                base.Columns.Add("IKOD", typeof(string));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGBNKRow NewORGBNKRow() {
                return ((ORGBNKRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ORGBNKRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ORGBNKRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ORGBNKRowChanged != null)) {
                    this.ORGBNKRowChanged(this, new ORGBNKRowChangeEvent(((ORGBNKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ORGBNKRowChanging != null)) {
                    this.ORGBNKRowChanging(this, new ORGBNKRowChangeEvent(((ORGBNKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ORGBNKRowDeleted != null)) {
                    this.ORGBNKRowDeleted(this, new ORGBNKRowChangeEvent(((ORGBNKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ORGBNKRowDeleting != null)) {
                    this.ORGBNKRowDeleting(this, new ORGBNKRowChangeEvent(((ORGBNKRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveORGBNKRow(ORGBNKRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "ORGBNKDataTable";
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
        public partial class ORGFNDDataTable : global::System.Data.TypedTableBase<ORGFNDRow> {

            private global::System.Data.DataColumn columnORG;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGFNDDataTable() {
                this.TableName = "ORGFND";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGFNDDataTable(global::System.Data.DataTable table) {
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
            protected ORGFNDDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ORGColumn {
                get {
                    return this.columnORG;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ORGFNDRow this[int index] {
                get {
                    return ((ORGFNDRow)(this.Rows[index]));
                }
            }

            public event ORGFNDRowChangeEventHandler ORGFNDRowChanging;

            public event ORGFNDRowChangeEventHandler ORGFNDRowChanged;

            public event ORGFNDRowChangeEventHandler ORGFNDRowDeleting;

            public event ORGFNDRowChangeEventHandler ORGFNDRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddORGFNDRow(ORGFNDRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ORGFNDDataTable cln = ((ORGFNDDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ORGFNDDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnORG = base.Columns["ORG"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnORG = new global::System.Data.DataColumn("ORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnORG);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGFNDRow NewORGFNDRow() {
                return ((ORGFNDRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ORGFNDRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ORGFNDRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ORGFNDRowChanged != null)) {
                    this.ORGFNDRowChanged(this, new ORGFNDRowChangeEvent(((ORGFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ORGFNDRowChanging != null)) {
                    this.ORGFNDRowChanging(this, new ORGFNDRowChangeEvent(((ORGFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ORGFNDRowDeleted != null)) {
                    this.ORGFNDRowDeleted(this, new ORGFNDRowChangeEvent(((ORGFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ORGFNDRowDeleting != null)) {
                    this.ORGFNDRowDeleting(this, new ORGFNDRowChangeEvent(((ORGFNDRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveORGFNDRow(ORGFNDRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "ORGFNDDataTable";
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
        public partial class ORGHISTORYDataTable : global::System.Data.TypedTableBase<ORGHISTORYRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGHISTORYDataTable() {
                this.TableName = "ORGHISTORY";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGHISTORYDataTable(global::System.Data.DataTable table) {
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
            protected ORGHISTORYDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ORGHISTORYRow this[int index] {
                get {
                    return ((ORGHISTORYRow)(this.Rows[index]));
                }
            }

            public event ORGHISTORYRowChangeEventHandler ORGHISTORYRowChanging;

            public event ORGHISTORYRowChangeEventHandler ORGHISTORYRowChanged;

            public event ORGHISTORYRowChangeEventHandler ORGHISTORYRowDeleting;

            public event ORGHISTORYRowChangeEventHandler ORGHISTORYRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddORGHISTORYRow(ORGHISTORYRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGHISTORYRow AddORGHISTORYRow() {
                ORGHISTORYRow rowORGHISTORYRow = ((ORGHISTORYRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
};
                rowORGHISTORYRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowORGHISTORYRow);
                return rowORGHISTORYRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                ORGHISTORYDataTable cln = ((ORGHISTORYDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ORGHISTORYDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The columns of the organisation's history, as the data layers map them (ORGHISTORY).
                base.Columns.Add(new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("EDRPOU", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("UPDATEDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("DATEFROM", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("DEPT", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("LONGNAME", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("SHORTNAME", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("INDTAXNUM", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("FULLADDR", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TEL", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("STATUS", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("SENDSTT", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ADDDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("CURRENTREC", typeof(short), null, global::System.Data.MappingType.Element));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGHISTORYRow NewORGHISTORYRow() {
                return ((ORGHISTORYRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ORGHISTORYRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ORGHISTORYRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ORGHISTORYRowChanged != null)) {
                    this.ORGHISTORYRowChanged(this, new ORGHISTORYRowChangeEvent(((ORGHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ORGHISTORYRowChanging != null)) {
                    this.ORGHISTORYRowChanging(this, new ORGHISTORYRowChangeEvent(((ORGHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ORGHISTORYRowDeleted != null)) {
                    this.ORGHISTORYRowDeleted(this, new ORGHISTORYRowChangeEvent(((ORGHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ORGHISTORYRowDeleting != null)) {
                    this.ORGHISTORYRowDeleting(this, new ORGHISTORYRowChangeEvent(((ORGHISTORYRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveORGHISTORYRow(ORGHISTORYRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "ORGHISTORYDataTable";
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
        public partial class OrgShortListDataTable : global::System.Data.TypedTableBase<OrgShortListRow> {

            private global::System.Data.DataColumn columnCHILDCOUNT;

            private global::System.Data.DataColumn columnCODE;

            private global::System.Data.DataColumn columnDEPT;

            private global::System.Data.DataColumn columnEDRPOU;

            private global::System.Data.DataColumn columnNAME;

            private global::System.Data.DataColumn columnSHORTNAME;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OrgShortListDataTable() {
                this.TableName = "OrgShortList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal OrgShortListDataTable(global::System.Data.DataTable table) {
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
            protected OrgShortListDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn CHILDCOUNTColumn {
                get {
                    return this.columnCHILDCOUNT;
                }
            }

            public global::System.Data.DataColumn CODEColumn {
                get {
                    return this.columnCODE;
                }
            }

            public global::System.Data.DataColumn DEPTColumn {
                get {
                    return this.columnDEPT;
                }
            }

            public global::System.Data.DataColumn EDRPOUColumn {
                get {
                    return this.columnEDRPOU;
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

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public OrgShortListRow this[int index] {
                get {
                    return ((OrgShortListRow)(this.Rows[index]));
                }
            }

            public event OrgShortListRowChangeEventHandler OrgShortListRowChanging;

            public event OrgShortListRowChangeEventHandler OrgShortListRowChanged;

            public event OrgShortListRowChangeEventHandler OrgShortListRowDeleting;

            public event OrgShortListRowChangeEventHandler OrgShortListRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddOrgShortListRow(OrgShortListRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OrgShortListRow AddOrgShortListRow(int CHILDCOUNT, long CODE, string DEPT, string EDRPOU, string NAME, string SHORTNAME) {
                OrgShortListRow rowOrgShortListRow = ((OrgShortListRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CHILDCOUNT,
                        CODE,
                        DEPT,
                        EDRPOU,
                        NAME,
                        SHORTNAME};
                rowOrgShortListRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOrgShortListRow);
                return rowOrgShortListRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                OrgShortListDataTable cln = ((OrgShortListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrgShortListDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnCHILDCOUNT = base.Columns["CHILDCOUNT"];
                this.columnCODE = base.Columns["CODE"];
                this.columnDEPT = base.Columns["DEPT"];
                this.columnEDRPOU = base.Columns["EDRPOU"];
                this.columnNAME = base.Columns["NAME"];
                this.columnSHORTNAME = base.Columns["SHORTNAME"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCHILDCOUNT = new global::System.Data.DataColumn("CHILDCOUNT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCHILDCOUNT);
                this.columnCODE = new global::System.Data.DataColumn("CODE", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCODE);
                this.columnDEPT = new global::System.Data.DataColumn("DEPT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPT);
                this.columnEDRPOU = new global::System.Data.DataColumn("EDRPOU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEDRPOU);
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnSHORTNAME = new global::System.Data.DataColumn("SHORTNAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSHORTNAME);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OrgShortListRow NewOrgShortListRow() {
                return ((OrgShortListRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrgShortListRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(OrgShortListRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OrgShortListRowChanged != null)) {
                    this.OrgShortListRowChanged(this, new OrgShortListRowChangeEvent(((OrgShortListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OrgShortListRowChanging != null)) {
                    this.OrgShortListRowChanging(this, new OrgShortListRowChangeEvent(((OrgShortListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OrgShortListRowDeleted != null)) {
                    this.OrgShortListRowDeleted(this, new OrgShortListRowChangeEvent(((OrgShortListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OrgShortListRowDeleting != null)) {
                    this.OrgShortListRowDeleting(this, new OrgShortListRowChangeEvent(((OrgShortListRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveOrgShortListRow(OrgShortListRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "OrgShortListDataTable";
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
        public partial class PDFEXPORTPARAMSDataTable : global::System.Data.TypedTableBase<PDFEXPORTPARAMSRow> {

            private global::System.Data.DataColumn columnADDPARTNID;

            private global::System.Data.DataColumn columnADDSELLERINN;

            private global::System.Data.DataColumn columnSPLITPARTNFOLDERS;

            private global::System.Data.DataColumn columnIDORG;

            private global::System.Data.DataColumn columnSUBSYS;

            private global::System.Data.DataColumn columnENABLED;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PDFEXPORTPARAMSDataTable() {
                this.TableName = "PDFEXPORTPARAMS";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PDFEXPORTPARAMSDataTable(global::System.Data.DataTable table) {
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
            protected PDFEXPORTPARAMSDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                    base(info, context) {
                this.InitVars();
            }

            public global::System.Data.DataColumn ADDPARTNIDColumn {
                get {
                    return this.columnADDPARTNID;
                }
            }

            public global::System.Data.DataColumn ADDSELLERINNColumn {
                get {
                    return this.columnADDSELLERINN;
                }
            }

            public global::System.Data.DataColumn SPLITPARTNFOLDERSColumn {
                get {
                    return this.columnSPLITPARTNFOLDERS;
                }
            }

            public global::System.Data.DataColumn IDORGColumn {
                get {
                    return this.columnIDORG;
                }
            }

            public global::System.Data.DataColumn SUBSYSColumn {
                get {
                    return this.columnSUBSYS;
                }
            }

            public global::System.Data.DataColumn ENABLEDColumn {
                get {
                    return this.columnENABLED;
                }
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public PDFEXPORTPARAMSRow this[int index] {
                get {
                    return ((PDFEXPORTPARAMSRow)(this.Rows[index]));
                }
            }

            public event PDFEXPORTPARAMSRowChangeEventHandler PDFEXPORTPARAMSRowChanging;

            public event PDFEXPORTPARAMSRowChangeEventHandler PDFEXPORTPARAMSRowChanged;

            public event PDFEXPORTPARAMSRowChangeEventHandler PDFEXPORTPARAMSRowDeleting;

            public event PDFEXPORTPARAMSRowChangeEventHandler PDFEXPORTPARAMSRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddPDFEXPORTPARAMSRow(PDFEXPORTPARAMSRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PDFEXPORTPARAMSRow AddPDFEXPORTPARAMSRow(short ADDPARTNID, short ADDSELLERINN, short SPLITPARTNFOLDERS, long IDORG, string SUBSYS, string ENABLED) {
                PDFEXPORTPARAMSRow rowPDFEXPORTPARAMSRow = ((PDFEXPORTPARAMSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ADDPARTNID,
                        ADDSELLERINN,
                        SPLITPARTNFOLDERS,
                        IDORG,
                        SUBSYS,
                        ENABLED};
                rowPDFEXPORTPARAMSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPDFEXPORTPARAMSRow);
                return rowPDFEXPORTPARAMSRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                PDFEXPORTPARAMSDataTable cln = ((PDFEXPORTPARAMSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PDFEXPORTPARAMSDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnADDPARTNID = base.Columns["ADDPARTNID"];
                this.columnADDSELLERINN = base.Columns["ADDSELLERINN"];
                this.columnSPLITPARTNFOLDERS = base.Columns["SPLITPARTNFOLDERS"];
                this.columnIDORG = base.Columns["IDORG"];
                this.columnSUBSYS = base.Columns["SUBSYS"];
                this.columnENABLED = base.Columns["ENABLED"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnADDPARTNID = new global::System.Data.DataColumn("ADDPARTNID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDPARTNID);
                this.columnADDSELLERINN = new global::System.Data.DataColumn("ADDSELLERINN", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnADDSELLERINN);
                this.columnSPLITPARTNFOLDERS = new global::System.Data.DataColumn("SPLITPARTNFOLDERS", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSPLITPARTNFOLDERS);
                this.columnIDORG = new global::System.Data.DataColumn("IDORG", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIDORG);
                this.columnSUBSYS = new global::System.Data.DataColumn("SUBSYS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUBSYS);
                this.columnENABLED = new global::System.Data.DataColumn("ENABLED", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnENABLED);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PDFEXPORTPARAMSRow NewPDFEXPORTPARAMSRow() {
                return ((PDFEXPORTPARAMSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PDFEXPORTPARAMSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(PDFEXPORTPARAMSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PDFEXPORTPARAMSRowChanged != null)) {
                    this.PDFEXPORTPARAMSRowChanged(this, new PDFEXPORTPARAMSRowChangeEvent(((PDFEXPORTPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PDFEXPORTPARAMSRowChanging != null)) {
                    this.PDFEXPORTPARAMSRowChanging(this, new PDFEXPORTPARAMSRowChangeEvent(((PDFEXPORTPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PDFEXPORTPARAMSRowDeleted != null)) {
                    this.PDFEXPORTPARAMSRowDeleted(this, new PDFEXPORTPARAMSRowChangeEvent(((PDFEXPORTPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PDFEXPORTPARAMSRowDeleting != null)) {
                    this.PDFEXPORTPARAMSRowDeleting(this, new PDFEXPORTPARAMSRowChangeEvent(((PDFEXPORTPARAMSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovePDFEXPORTPARAMSRow(PDFEXPORTPARAMSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OrgDS ds = new OrgDS();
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
                attribute2.FixedValue = "PDFEXPORTPARAMSDataTable";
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
        public partial class ORGRow : global::System.Data.DataRow {

            private ORGDataTable tableORG;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableORG = ((ORGDataTable)(this.Table));
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableORG.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CODEColumn] = value;
                }
            }

            public double IDSPR {
                get {
                    try {
                        return ((double)(this[this.tableORG.IDSPRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDSPR\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IDSPRColumn] = value;
                }
            }

            public double FIRM {
                get {
                    try {
                        return ((double)(this[this.tableORG.FIRMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FIRM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FIRMColumn] = value;
                }
            }

            public string EDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableORG.EDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EDRPOU\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.EDRPOUColumn] = value;
                }
            }

            public string SHORTNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.SHORTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SHORTNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SHORTNAMEColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.NAMEColumn] = value;
                }
            }

            public string SHORTLAT {
                get {
                    try {
                        return ((string)(this[this.tableORG.SHORTLATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SHORTLAT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SHORTLATColumn] = value;
                }
            }

            public int JUR {
                get {
                    try {
                        return ((int)(this[this.tableORG.JURColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'JUR\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.JURColumn] = value;
                }
            }

            public int DELETED {
                get {
                    try {
                        return ((int)(this[this.tableORG.DELETEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DELETED\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DELETEDColumn] = value;
                }
            }

            public global::System.DateTime REGTAXDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.REGTAXDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGTAXDATE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.REGTAXDATEColumn] = value;
                }
            }

            public string REGTAXNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.REGTAXNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGTAXNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.REGTAXNUMColumn] = value;
                }
            }

            public global::System.DateTime GETTAXDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.GETTAXDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GETTAXDATE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.GETTAXDATEColumn] = value;
                }
            }

            public string INDTAXNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.INDTAXNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INDTAXNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.INDTAXNUMColumn] = value;
                }
            }

            public string CODENDS {
                get {
                    try {
                        return ((string)(this[this.tableORG.CODENDSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODENDS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CODENDSColumn] = value;
                }
            }

            public string TAXINSPNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.TAXINSPNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAXINSPNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.TAXINSPNUMColumn] = value;
                }
            }

            public double OLDTAXINSP {
                get {
                    try {
                        return ((double)(this[this.tableORG.OLDTAXINSPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OLDTAXINSP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.OLDTAXINSPColumn] = value;
                }
            }

            public double GOVREG {
                get {
                    try {
                        return ((double)(this[this.tableORG.GOVREGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GOVREG\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.GOVREGColumn] = value;
                }
            }

            public global::System.DateTime GOVREGDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.GOVREGDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GOVREGDATE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.GOVREGDATEColumn] = value;
                }
            }

            public string GOVREGNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.GOVREGNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GOVREGNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.GOVREGNUMColumn] = value;
                }
            }

            public int PROPERTY {
                get {
                    try {
                        return ((int)(this[this.tableORG.PROPERTYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROPERTY\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PROPERTYColumn] = value;
                }
            }

            public long ORGLEGAL {
                get {
                    try {
                        return ((long)(this[this.tableORG.ORGLEGALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORGLEGAL\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ORGLEGALColumn] = value;
                }
            }

            public double ACTIVITY {
                get {
                    try {
                        return ((double)(this[this.tableORG.ACTIVITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTIVITY\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ACTIVITYColumn] = value;
                }
            }

            public string SUBORD {
                get {
                    try {
                        return ((string)(this[this.tableORG.SUBORDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUBORD\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SUBORDColumn] = value;
                }
            }

            public string HIGHEREDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableORG.HIGHEREDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HIGHEREDRPOU\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.HIGHEREDRPOUColumn] = value;
                }
            }

            public double FINANC {
                get {
                    try {
                        return ((double)(this[this.tableORG.FINANCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FINANC\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FINANCColumn] = value;
                }
            }

            public string ADMIN {
                get {
                    try {
                        return ((string)(this[this.tableORG.ADMINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADMIN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ADMINColumn] = value;
                }
            }

            public decimal STATFUND {
                get {
                    try {
                        return ((decimal)(this[this.tableORG.STATFUNDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATFUND\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.STATFUNDColumn] = value;
                }
            }

            public string ENTQTY {
                get {
                    try {
                        return ((string)(this[this.tableORG.ENTQTYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ENTQTY\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ENTQTYColumn] = value;
                }
            }

            public string INSURNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.INSURNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INSURNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.INSURNUMColumn] = value;
                }
            }

            public string INSURFNDNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.INSURFNDNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INSURFNDNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.INSURFNDNUMColumn] = value;
                }
            }

            public double ISSUES {
                get {
                    try {
                        return ((double)(this[this.tableORG.ISSUESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISSUES\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ISSUESColumn] = value;
                }
            }

            public string WATER {
                get {
                    try {
                        return ((string)(this[this.tableORG.WATERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'WATER\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.WATERColumn] = value;
                }
            }

            public string UNEMPNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.UNEMPNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'UNEMPNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.UNEMPNUMColumn] = value;
                }
            }

            public string KOATYY {
                get {
                    try {
                        return ((string)(this[this.tableORG.KOATYYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KOATYY\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KOATYYColumn] = value;
                }
            }

            public string LEADINDTAX {
                get {
                    try {
                        return ((string)(this[this.tableORG.LEADINDTAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEADINDTAX\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LEADINDTAXColumn] = value;
                }
            }

            public string LEADFIO {
                get {
                    try {
                        return ((string)(this[this.tableORG.LEADFIOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEADFIO\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LEADFIOColumn] = value;
                }
            }

            public string LEADTELW {
                get {
                    try {
                        return ((string)(this[this.tableORG.LEADTELWColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEADTELW\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LEADTELWColumn] = value;
                }
            }

            public string LEADTELH {
                get {
                    try {
                        return ((string)(this[this.tableORG.LEADTELHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEADTELH\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LEADTELHColumn] = value;
                }
            }

            public string LEADTELADD {
                get {
                    try {
                        return ((string)(this[this.tableORG.LEADTELADDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEADTELADD\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LEADTELADDColumn] = value;
                }
            }

            public string CHIEFACCINDTAX {
                get {
                    try {
                        return ((string)(this[this.tableORG.CHIEFACCINDTAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHIEFACCINDTAX\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CHIEFACCINDTAXColumn] = value;
                }
            }

            public string CHIEFACCFIO {
                get {
                    try {
                        return ((string)(this[this.tableORG.CHIEFACCFIOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHIEFACCFIO\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CHIEFACCFIOColumn] = value;
                }
            }

            public string CHIEFACCTELW {
                get {
                    try {
                        return ((string)(this[this.tableORG.CHIEFACCTELWColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHIEFACCTELW\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CHIEFACCTELWColumn] = value;
                }
            }

            public string CHIEFACCTELH {
                get {
                    try {
                        return ((string)(this[this.tableORG.CHIEFACCTELHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHIEFACCTELH\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CHIEFACCTELHColumn] = value;
                }
            }

            public string CHIEFACCTELADD {
                get {
                    try {
                        return ((string)(this[this.tableORG.CHIEFACCTELADDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHIEFACCTELADD\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CHIEFACCTELADDColumn] = value;
                }
            }

            public string INSURFNDACCNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.INSURFNDACCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INSURFNDACCNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.INSURFNDACCNUMColumn] = value;
                }
            }

            public string KEY {
                get {
                    try {
                        return ((string)(this[this.tableORG.KEYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KEY\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KEYColumn] = value;
                }
            }

            public global::System.DateTime DATEBEG {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.DATEBEGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEBEG\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DATEBEGColumn] = value;
                }
            }

            public global::System.DateTime CLOSEDDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.CLOSEDDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CLOSEDDATE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CLOSEDDATEColumn] = value;
                }
            }

            public double FORMPART {
                get {
                    try {
                        return ((double)(this[this.tableORG.FORMPARTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FORMPART\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FORMPARTColumn] = value;
                }
            }

            public double OKONX {
                get {
                    try {
                        return ((double)(this[this.tableORG.OKONXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OKONX\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.OKONXColumn] = value;
                }
            }

            public int NOTPR {
                get {
                    try {
                        return ((int)(this[this.tableORG.NOTPRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTPR\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.NOTPRColumn] = value;
                }
            }

            public int PLATPHISPRED {
                get {
                    try {
                        return ((int)(this[this.tableORG.PLATPHISPREDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATPHISPRED\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PLATPHISPREDColumn] = value;
                }
            }

            public int PLATPHISSOVM {
                get {
                    try {
                        return ((int)(this[this.tableORG.PLATPHISSOVMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATPHISSOVM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PLATPHISSOVMColumn] = value;
                }
            }

            public int PLATSP {
                get {
                    try {
                        return ((int)(this[this.tableORG.PLATSPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATSP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PLATSPColumn] = value;
                }
            }

            public int PLATSG1 {
                get {
                    try {
                        return ((int)(this[this.tableORG.PLATSG1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATSG1\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PLATSG1Column] = value;
                }
            }

            public int PLATSG2 {
                get {
                    try {
                        return ((int)(this[this.tableORG.PLATSG2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATSG2\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PLATSG2Column] = value;
                }
            }

            public int NOTPLATNDS {
                get {
                    try {
                        return ((int)(this[this.tableORG.NOTPLATNDSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTPLATNDS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.NOTPLATNDSColumn] = value;
                }
            }

            public int MONTHNDS {
                get {
                    try {
                        return ((int)(this[this.tableORG.MONTHNDSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MONTHNDS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.MONTHNDSColumn] = value;
                }
            }

            public int KVARTNDS {
                get {
                    try {
                        return ((int)(this[this.tableORG.KVARTNDSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVARTNDS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KVARTNDSColumn] = value;
                }
            }

            public int PLATMM {
                get {
                    try {
                        return ((int)(this[this.tableORG.PLATMMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATMM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PLATMMColumn] = value;
                }
            }

            public int PLATT {
                get {
                    try {
                        return ((int)(this[this.tableORG.PLATTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PLATTColumn] = value;
                }
            }

            public int PLATEN {
                get {
                    try {
                        return ((int)(this[this.tableORG.PLATENColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATEN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PLATENColumn] = value;
                }
            }

            public int DEFREKV1 {
                get {
                    try {
                        return ((int)(this[this.tableORG.DEFREKV1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEFREKV1\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DEFREKV1Column] = value;
                }
            }

            public int DEFREKV2 {
                get {
                    try {
                        return ((int)(this[this.tableORG.DEFREKV2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEFREKV2\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DEFREKV2Column] = value;
                }
            }

            public double IDFOLDER {
                get {
                    try {
                        return ((double)(this[this.tableORG.IDFOLDERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDFOLDER\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IDFOLDERColumn] = value;
                }
            }

            public global::System.DateTime DATEUPDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.DATEUPDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEUPDATE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DATEUPDATEColumn] = value;
                }
            }

            public global::System.DateTime DATEAISRPP {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.DATEAISRPPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATEAISRPP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DATEAISRPPColumn] = value;
                }
            }

            public string TAXER {
                get {
                    try {
                        return ((string)(this[this.tableORG.TAXERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAXER\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.TAXERColumn] = value;
                }
            }

            public string NOTES {
                get {
                    try {
                        return ((string)(this[this.tableORG.NOTESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NOTES\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.NOTESColumn] = value;
                }
            }

            public double REGION {
                get {
                    try {
                        return ((double)(this[this.tableORG.REGIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGION\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.REGIONColumn] = value;
                }
            }

            public double NUM {
                get {
                    try {
                        return ((double)(this[this.tableORG.NUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.NUMColumn] = value;
                }
            }

            public string KVK {
                get {
                    try {
                        return ((string)(this[this.tableORG.KVKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVK\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KVKColumn] = value;
                }
            }

            public string KTVK {
                get {
                    try {
                        return ((string)(this[this.tableORG.KTVKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KTVK\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KTVKColumn] = value;
                }
            }

            public string DKUD {
                get {
                    try {
                        return ((string)(this[this.tableORG.DKUDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DKUD\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DKUDColumn] = value;
                }
            }

            public string LEADPOS {
                get {
                    try {
                        return ((string)(this[this.tableORG.LEADPOSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEADPOS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LEADPOSColumn] = value;
                }
            }

            public string CHIEFACCPOS {
                get {
                    try {
                        return ((string)(this[this.tableORG.CHIEFACCPOSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHIEFACCPOS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CHIEFACCPOSColumn] = value;
                }
            }

            public string GOVPART {
                get {
                    try {
                        return ((string)(this[this.tableORG.GOVPARTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GOVPART\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.GOVPARTColumn] = value;
                }
            }

            public double KVED {
                get {
                    try {
                        return ((double)(this[this.tableORG.KVEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVED\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KVEDColumn] = value;
                }
            }

            public int SECRET {
                get {
                    try {
                        return ((int)(this[this.tableORG.SECRETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SECRET\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SECRETColumn] = value;
                }
            }

            public double IND_N {
                get {
                    try {
                        return ((double)(this[this.tableORG.IND_NColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IND_N\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IND_NColumn] = value;
                }
            }

            public int KAZ {
                get {
                    try {
                        return ((int)(this[this.tableORG.KAZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KAZ\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KAZColumn] = value;
                }
            }

            public double NAUKA {
                get {
                    try {
                        return ((double)(this[this.tableORG.NAUKAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAUKA\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.NAUKAColumn] = value;
                }
            }

            public string PRIKAZ {
                get {
                    try {
                        return ((string)(this[this.tableORG.PRIKAZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRIKAZ\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PRIKAZColumn] = value;
                }
            }

            public decimal PROW {
                get {
                    try {
                        return ((decimal)(this[this.tableORG.PROWColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROW\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PROWColumn] = value;
                }
            }

            public int REG {
                get {
                    try {
                        return ((int)(this[this.tableORG.REGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REG\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.REGColumn] = value;
                }
            }

            public string REGN {
                get {
                    try {
                        return ((string)(this[this.tableORG.REGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.REGNColumn] = value;
                }
            }

            public int SECR {
                get {
                    try {
                        return ((int)(this[this.tableORG.SECRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SECR\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SECRColumn] = value;
                }
            }

            public string SOB1 {
                get {
                    try {
                        return ((string)(this[this.tableORG.SOB1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SOB1\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SOB1Column] = value;
                }
            }

            public int STRAT {
                get {
                    try {
                        return ((int)(this[this.tableORG.STRATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STRAT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.STRATColumn] = value;
                }
            }

            public string UPR {
                get {
                    try {
                        return ((string)(this[this.tableORG.UPRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'UPR\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.UPRColumn] = value;
                }
            }

            public string MPDEP {
                get {
                    try {
                        return ((string)(this[this.tableORG.MPDEPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MPDEP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.MPDEPColumn] = value;
                }
            }

            public string MPDIR {
                get {
                    try {
                        return ((string)(this[this.tableORG.MPDIRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MPDIR\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.MPDIRColumn] = value;
                }
            }

            public string MPBRANCH {
                get {
                    try {
                        return ((string)(this[this.tableORG.MPBRANCHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MPBRANCH\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.MPBRANCHColumn] = value;
                }
            }

            public string DKU {
                get {
                    try {
                        return ((string)(this[this.tableORG.DKUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DKU\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DKUColumn] = value;
                }
            }

            public string ORGSTATUS {
                get {
                    try {
                        return ((string)(this[this.tableORG.ORGSTATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORGSTATUS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ORGSTATUSColumn] = value;
                }
            }

            public string ZVITCATEGORY {
                get {
                    try {
                        return ((string)(this[this.tableORG.ZVITCATEGORYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ZVITCATEGORY\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ZVITCATEGORYColumn] = value;
                }
            }

            public string FULLADDRES {
                get {
                    try {
                        return ((string)(this[this.tableORG.FULLADDRESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FULLADDRES\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FULLADDRESColumn] = value;
                }
            }

            public double KMPLCODE {
                get {
                    try {
                        return ((double)(this[this.tableORG.KMPLCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KMPLCODE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KMPLCODEColumn] = value;
                }
            }

            public string DEPT {
                get {
                    try {
                        return ((string)(this[this.tableORG.DEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DEPTColumn] = value;
                }
            }

            public int KNTYPE {
                get {
                    try {
                        return ((int)(this[this.tableORG.KNTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KNTYPE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KNTYPEColumn] = value;
                }
            }

            public byte[] STATUTE {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.STATUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATUTE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.STATUTEColumn] = value;
                }
            }

            public global::System.DateTime REGDATESTATUTE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.REGDATESTATUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGDATESTATUTE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.REGDATESTATUTEColumn] = value;
                }
            }

            public double AVENUMBERS {
                get {
                    try {
                        return ((double)(this[this.tableORG.AVENUMBERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AVENUMBERS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.AVENUMBERSColumn] = value;
                }
            }

            public string FILENAMESTATUTE {
                get {
                    try {
                        return ((string)(this[this.tableORG.FILENAMESTATUTEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FILENAMESTATUTE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FILENAMESTATUTEColumn] = value;
                }
            }

            public int SRK {
                get {
                    try {
                        return ((int)(this[this.tableORG.SRKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SRK\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SRKColumn] = value;
                }
            }

            public string HIGHERDEPT {
                get {
                    try {
                        return ((string)(this[this.tableORG.HIGHERDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HIGHERDEPT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.HIGHERDEPTColumn] = value;
                }
            }

            public double FREE {
                get {
                    try {
                        return ((double)(this[this.tableORG.FREEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FREE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FREEColumn] = value;
                }
            }

            public double CODE_HBMPDEP {
                get {
                    try {
                        return ((double)(this[this.tableORG.CODE_HBMPDEPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE_HBMPDEP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CODE_HBMPDEPColumn] = value;
                }
            }

            public double CODE_HBMPDIR {
                get {
                    try {
                        return ((double)(this[this.tableORG.CODE_HBMPDIRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE_HBMPDIR\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CODE_HBMPDIRColumn] = value;
                }
            }

            public double CODE_HBMPBRANCH {
                get {
                    try {
                        return ((double)(this[this.tableORG.CODE_HBMPBRANCHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE_HBMPBRANCH\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CODE_HBMPBRANCHColumn] = value;
                }
            }

            public double FLAGTRANSM {
                get {
                    try {
                        return ((double)(this[this.tableORG.FLAGTRANSMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FLAGTRANSM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FLAGTRANSMColumn] = value;
                }
            }

            public int CONTRSIGN {
                get {
                    try {
                        return ((int)(this[this.tableORG.CONTRSIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CONTRSIGN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CONTRSIGNColumn] = value;
                }
            }

            public double DUMMY_CODE {
                get {
                    try {
                        return ((double)(this[this.tableORG.DUMMY_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DUMMY_CODE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DUMMY_CODEColumn] = value;
                }
            }

            public string GOVREGNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.GOVREGNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GOVREGNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.GOVREGNAMEColumn] = value;
                }
            }

            public string PROPERTYNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.PROPERTYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROPERTYNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PROPERTYNAMEColumn] = value;
                }
            }

            public string ORGLEGALNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.ORGLEGALNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORGLEGALNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ORGLEGALNAMEColumn] = value;
                }
            }

            public string ACTIVITYNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.ACTIVITYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTIVITYNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ACTIVITYNAMEColumn] = value;
                }
            }

            public string FINANCNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.FINANCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FINANCNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FINANCNAMEColumn] = value;
                }
            }

            public string KVKNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.KVKNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVKNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KVKNAMEColumn] = value;
                }
            }

            public string KTVKNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.KTVKNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KTVKNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KTVKNAMEColumn] = value;
                }
            }

            public string ADMINNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.ADMINNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADMINNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ADMINNAMEColumn] = value;
                }
            }

            public string TAXINSPNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.TAXINSPNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAXINSPNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.TAXINSPNAMEColumn] = value;
                }
            }

            public string KVEDNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.KVEDNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVEDNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KVEDNAMEColumn] = value;
                }
            }

            public string ISSUENAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.ISSUENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISSUENAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ISSUENAMEColumn] = value;
                }
            }

            public string TCDNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.TCDNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TCDNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.TCDNUMColumn] = value;
                }
            }

            public string DCZNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.DCZNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DCZNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DCZNUMColumn] = value;
                }
            }

            public short CATPLATNUM {
                get {
                    try {
                        return ((short)(this[this.tableORG.CATPLATNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CATPLATNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CATPLATNUMColumn] = value;
                }
            }

            public long OSONUM {
                get {
                    try {
                        return ((long)(this[this.tableORG.OSONUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OSONUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.OSONUMColumn] = value;
                }
            }

            public string PFUDEPT {
                get {
                    try {
                        return ((string)(this[this.tableORG.PFUDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUDEPT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PFUDEPTColumn] = value;
                }
            }

            public int PFUPILG {
                get {
                    try {
                        return ((int)(this[this.tableORG.PFUPILGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUPILG\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PFUPILGColumn] = value;
                }
            }

            public string PFUNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.PFUNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PFUNUMColumn] = value;
                }
            }

            public string TCDNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.TCDNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TCDNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.TCDNAMEColumn] = value;
                }
            }

            public string DCZNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.DCZNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DCZNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DCZNAMEColumn] = value;
                }
            }

            public string PFUNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.PFUNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PFUNAMEColumn] = value;
                }
            }

            public string PLATNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.PLATNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PLATNAMEColumn] = value;
                }
            }

            public string OSONAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.OSONAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OSONAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.OSONAMEColumn] = value;
                }
            }

            public long PFURESP {
                get {
                    try {
                        return ((long)(this[this.tableORG.PFURESPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFURESP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PFURESPColumn] = value;
                }
            }

            public string KVEDNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.KVEDNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVEDNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KVEDNUMColumn] = value;
                }
            }

            public int TAXINSP {
                get {
                    try {
                        return ((int)(this[this.tableORG.TAXINSPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAXINSP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.TAXINSPColumn] = value;
                }
            }

            public int ORGLEGALNUM {
                get {
                    try {
                        return ((int)(this[this.tableORG.ORGLEGALNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORGLEGALNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ORGLEGALNUMColumn] = value;
                }
            }

            public string FSSNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.FSSNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FSSNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FSSNUMColumn] = value;
                }
            }

            public string FSSNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.FSSNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FSSNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FSSNAMEColumn] = value;
                }
            }

            public string KOATUUNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.KOATUUNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KOATUUNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KOATUUNAMEColumn] = value;
                }
            }

            public string PFUOTVINN {
                get {
                    try {
                        return ((string)(this[this.tableORG.PFUOTVINNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUOTVINN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PFUOTVINNColumn] = value;
                }
            }

            public string PFUOTVFIO {
                get {
                    try {
                        return ((string)(this[this.tableORG.PFUOTVFIOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUOTVFIO\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PFUOTVFIOColumn] = value;
                }
            }

            public string TAXINSPEDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableORG.TAXINSPEDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAXINSPEDRPOU\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.TAXINSPEDRPOUColumn] = value;
                }
            }

            public byte[] IMGPREDSTAMP {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.IMGPREDSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IMGPREDSTAMP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IMGPREDSTAMPColumn] = value;
                }
            }

            public byte[] IMGBUHSIGN {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.IMGBUHSIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IMGBUHSIGN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IMGBUHSIGNColumn] = value;
                }
            }

            public byte[] IMGDIRSIGN {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.IMGDIRSIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IMGDIRSIGN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IMGDIRSIGNColumn] = value;
                }
            }

            public string BROSPNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.BROSPNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BROSPNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.BROSPNUMColumn] = value;
                }
            }

            public short MULTISEND {
                get {
                    try {
                        return ((short)(this[this.tableORG.MULTISENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MULTISEND\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.MULTISENDColumn] = value;
                }
            }

            public int ORG_TYPE_TELDANEX {
                get {
                    try {
                        return ((int)(this[this.tableORG.ORG_TYPE_TELDANEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORG_TYPE_TELDANEX\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ORG_TYPE_TELDANEXColumn] = value;
                }
            }

            public double PROF_RISK_PCT {
                get {
                    try {
                        return ((double)(this[this.tableORG.PROF_RISK_PCTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROF_RISK_PCT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PROF_RISK_PCTColumn] = value;
                }
            }

            public string PROF_RISK {
                get {
                    try {
                        return ((string)(this[this.tableORG.PROF_RISKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROF_RISK\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PROF_RISKColumn] = value;
                }
            }

            public short MAINORGSEND {
                get {
                    try {
                        return ((short)(this[this.tableORG.MAINORGSENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAINORGSEND\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.MAINORGSENDColumn] = value;
                }
            }

            public int MAINORGMAIL {
                get {
                    try {
                        return ((int)(this[this.tableORG.MAINORGMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAINORGMAIL\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.MAINORGMAILColumn] = value;
                }
            }

            public string MAINORGXCHGSERT {
                get {
                    try {
                        return ((string)(this[this.tableORG.MAINORGXCHGSERTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAINORGXCHGSERT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.MAINORGXCHGSERTColumn] = value;
                }
            }

            public string DEPTPDR {
                get {
                    try {
                        return ((string)(this[this.tableORG.DEPTPDRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPTPDR\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DEPTPDRColumn] = value;
                }
            }

            public short CHILDORGSEND {
                get {
                    try {
                        return ((short)(this[this.tableORG.CHILDORGSENDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHILDORGSEND\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CHILDORGSENDColumn] = value;
                }
            }

            public string BANKFINID {
                get {
                    try {
                        return ((string)(this[this.tableORG.BANKFINIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANKFINID\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.BANKFINIDColumn] = value;
                }
            }

            public int ISGOVORG {
                get {
                    try {
                        return ((int)(this[this.tableORG.ISGOVORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISGOVORG\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ISGOVORGColumn] = value;
                }
            }

            public int GOVTYPE {
                get {
                    try {
                        return ((int)(this[this.tableORG.GOVTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GOVTYPE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.GOVTYPEColumn] = value;
                }
            }

            public string GOVDEPT {
                get {
                    try {
                        return ((string)(this[this.tableORG.GOVDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'GOVDEPT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.GOVDEPTColumn] = value;
                }
            }

            public int USESDOMAIL {
                get {
                    try {
                        return ((int)(this[this.tableORG.USESDOMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USESDOMAIL\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.USESDOMAILColumn] = value;
                }
            }

            public int PROCPTAX {
                get {
                    try {
                        return ((int)(this[this.tableORG.PROCPTAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PROCPTAX\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PROCPTAXColumn] = value;
                }
            }

            public string DCZADR {
                get {
                    try {
                        return ((string)(this[this.tableORG.DCZADRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DCZADR\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DCZADRColumn] = value;
                }
            }

            public short USESHORTCURRENCY {
                get {
                    try {
                        return ((short)(this[this.tableORG.USESHORTCURRENCYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USESHORTCURRENCY\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.USESHORTCURRENCYColumn] = value;
                }
            }

            public string HIGHERORGNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.HIGHERORGNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'HIGHERORGNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.HIGHERORGNAMEColumn] = value;
                }
            }

            public int ISDEPT {
                get {
                    try {
                        return ((int)(this[this.tableORG.ISDEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISDEPT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ISDEPTColumn] = value;
                }
            }

            public short BANKFINTYPE {
                get {
                    try {
                        return ((short)(this[this.tableORG.BANKFINTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANKFINTYPE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.BANKFINTYPEColumn] = value;
                }
            }

            public string PFUOGU {
                get {
                    try {
                        return ((string)(this[this.tableORG.PFUOGUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUOGU\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PFUOGUColumn] = value;
                }
            }

            public string PFUOGUNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.PFUOGUNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUOGUNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PFUOGUNAMEColumn] = value;
                }
            }

            public short RESIDENT {
                get {
                    try {
                        return ((short)(this[this.tableORG.RESIDENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RESIDENT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.RESIDENTColumn] = value;
                }
            }

            public int VUPL_ZP1 {
                get {
                    try {
                        return ((int)(this[this.tableORG.VUPL_ZP1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VUPL_ZP1\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.VUPL_ZP1Column] = value;
                }
            }

            public int VUPL_ZP2 {
                get {
                    try {
                        return ((int)(this[this.tableORG.VUPL_ZP2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'VUPL_ZP2\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.VUPL_ZP2Column] = value;
                }
            }

            public string TAXINSPNUMFIN {
                get {
                    try {
                        return ((string)(this[this.tableORG.TAXINSPNUMFINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAXINSPNUMFIN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.TAXINSPNUMFINColumn] = value;
                }
            }

            public string TAXINSPNAMEFIN {
                get {
                    try {
                        return ((string)(this[this.tableORG.TAXINSPNAMEFINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TAXINSPNAMEFIN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.TAXINSPNAMEFINColumn] = value;
                }
            }

            public short PRINTIMGSIGN {
                get {
                    try {
                        return ((short)(this[this.tableORG.PRINTIMGSIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRINTIMGSIGN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PRINTIMGSIGNColumn] = value;
                }
            }

            public short DFCHECK {
                get {
                    try {
                        return ((short)(this[this.tableORG.DFCHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DFCHECK\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DFCHECKColumn] = value;
                }
            }

            public int INDFOP {
                get {
                    try {
                        return ((int)(this[this.tableORG.INDFOPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'INDFOP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.INDFOPColumn] = value;
                }
            }

            public long ORGMAIN {
                get {
                    try {
                        return ((long)(this[this.tableORG.ORGMAINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORGMAIN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ORGMAINColumn] = value;
                }
            }

            public string MAINORGSHORTNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.MAINORGSHORTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAINORGSHORTNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.MAINORGSHORTNAMEColumn] = value;
                }
            }

            public int MFOFSS {
                get {
                    try {
                        return ((int)(this[this.tableORG.MFOFSSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MFOFSS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.MFOFSSColumn] = value;
                }
            }

            public string ACCFSS {
                get {
                    try {
                        return ((string)(this[this.tableORG.ACCFSSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCFSS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ACCFSSColumn] = value;
                }
            }

            public short NNSIGNERCHECK {
                get {
                    try {
                        return ((short)(this[this.tableORG.NNSIGNERCHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNSIGNERCHECK\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.NNSIGNERCHECKColumn] = value;
                }
            }

            public short AUTOEXPORTPDF {
                get {
                    try {
                        return ((short)(this[this.tableORG.AUTOEXPORTPDFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'AUTOEXPORTPDF\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.AUTOEXPORTPDFColumn] = value;
                }
            }

            public string PDFEXPPATH {
                get {
                    try {
                        return ((string)(this[this.tableORG.PDFEXPPATHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDFEXPPATH\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PDFEXPPATHColumn] = value;
                }
            }

            public short PDFEXPORTINTERVAL {
                get {
                    try {
                        return ((short)(this[this.tableORG.PDFEXPORTINTERVALColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PDFEXPORTINTERVAL\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PDFEXPORTINTERVALColumn] = value;
                }
            }

            public byte[] IMGNNSTAMP {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.IMGNNSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IMGNNSTAMP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IMGNNSTAMPColumn] = value;
                }
            }

            public byte[] IMGNNSTAMPBZ {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.IMGNNSTAMPBZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IMGNNSTAMPBZ\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IMGNNSTAMPBZColumn] = value;
                }
            }

            public byte[] IMGBUHSIGNBZ {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.IMGBUHSIGNBZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IMGBUHSIGNBZ\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IMGBUHSIGNBZColumn] = value;
                }
            }

            public byte[] IMGDIRSIGNBZ {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.IMGDIRSIGNBZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IMGDIRSIGNBZ\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IMGDIRSIGNBZColumn] = value;
                }
            }

            public byte[] IMGPREDSTAMPBZ {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.IMGPREDSTAMPBZColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IMGPREDSTAMPBZ\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IMGPREDSTAMPBZColumn] = value;
                }
            }

            public short BINARIZEIMG {
                get {
                    try {
                        return ((short)(this[this.tableORG.BINARIZEIMGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BINARIZEIMG\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.BINARIZEIMGColumn] = value;
                }
            }

            public short CDOCCNTUSR {
                get {
                    try {
                        return ((short)(this[this.tableORG.CDOCCNTUSRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CDOCCNTUSR\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CDOCCNTUSRColumn] = value;
                }
            }

            public string ACCNUM_NDS {
                get {
                    try {
                        return ((string)(this[this.tableORG.ACCNUM_NDSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCNUM_NDS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ACCNUM_NDSColumn] = value;
                }
            }

            public short REGLIMITHIDE {
                get {
                    try {
                        return ((short)(this[this.tableORG.REGLIMITHIDEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGLIMITHIDE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.REGLIMITHIDEColumn] = value;
                }
            }

            public int SINGLETAX_GRP {
                get {
                    try {
                        return ((int)(this[this.tableORG.SINGLETAX_GRPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SINGLETAX_GRP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SINGLETAX_GRPColumn] = value;
                }
            }

            public string FSSTVPNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.FSSTVPNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FSSTVPNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FSSTVPNUMColumn] = value;
                }
            }

            public short USE_MAIN_NAME {
                get {
                    try {
                        return ((short)(this[this.tableORG.USE_MAIN_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USE_MAIN_NAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.USE_MAIN_NAMEColumn] = value;
                }
            }

            public short EXCISESPOILERHIDE {
                get {
                    try {
                        return ((short)(this[this.tableORG.EXCISESPOILERHIDEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXCISESPOILERHIDE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.EXCISESPOILERHIDEColumn] = value;
                }
            }

            public global::System.DateTime REG_MIVENO_ONLINE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.REG_MIVENO_ONLINEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REG_MIVENO_ONLINE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.REG_MIVENO_ONLINEColumn] = value;
                }
            }

            public int ACCNUM {
                get {
                    try {
                        return ((int)(this[this.tableORG.ACCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ACCNUMColumn] = value;
                }
            }

            public short ACTUALPACT {
                get {
                    try {
                        return ((short)(this[this.tableORG.ACTUALPACTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTUALPACT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ACTUALPACTColumn] = value;
                }
            }

            public short ACTUALREPORT {
                get {
                    try {
                        return ((short)(this[this.tableORG.ACTUALREPORTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTUALREPORT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ACTUALREPORTColumn] = value;
                }
            }

            public short ALLOWGRPREJECT {
                get {
                    try {
                        return ((short)(this[this.tableORG.ALLOWGRPREJECTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ALLOWGRPREJECT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ALLOWGRPREJECTColumn] = value;
                }
            }

            public short APTHRD {
                get {
                    try {
                        return ((short)(this[this.tableORG.APTHRDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APTHRD\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.APTHRDColumn] = value;
                }
            }

            public string ARCHIVEPATH {
                get {
                    try {
                        return ((string)(this[this.tableORG.ARCHIVEPATHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ARCHIVEPATH\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ARCHIVEPATHColumn] = value;
                }
            }

            public short ARCHIVEPER {
                get {
                    try {
                        return ((short)(this[this.tableORG.ARCHIVEPERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ARCHIVEPER\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ARCHIVEPERColumn] = value;
                }
            }

            public int ARCHIVESAVE {
                get {
                    try {
                        return ((int)(this[this.tableORG.ARCHIVESAVEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ARCHIVESAVE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ARCHIVESAVEColumn] = value;
                }
            }

            public int CHILDCOUNT {
                get {
                    try {
                        return ((int)(this[this.tableORG.CHILDCOUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHILDCOUNT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CHILDCOUNTColumn] = value;
                }
            }

            public short DFDENIED {
                get {
                    try {
                        return ((short)(this[this.tableORG.DFDENIEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DFDENIED\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DFDENIEDColumn] = value;
                }
            }

            public short DFINVITESHOWN {
                get {
                    try {
                        return ((short)(this[this.tableORG.DFINVITESHOWNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DFINVITESHOWN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DFINVITESHOWNColumn] = value;
                }
            }

            public short DFINVITETASK {
                get {
                    try {
                        return ((short)(this[this.tableORG.DFINVITETASKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DFINVITETASK\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DFINVITETASKColumn] = value;
                }
            }

            public string DRAGMET {
                get {
                    try {
                        return ((string)(this[this.tableORG.DRAGMETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DRAGMET\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DRAGMETColumn] = value;
                }
            }

            public global::System.DateTime DRAGMETDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.DRAGMETDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DRAGMETDATE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DRAGMETDATEColumn] = value;
                }
            }

            public global::System.DateTime EXPDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.EXPDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXPDATE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.EXPDATEColumn] = value;
                }
            }

            public int EXPNUM {
                get {
                    try {
                        return ((int)(this[this.tableORG.EXPNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXPNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.EXPNUMColumn] = value;
                }
            }

            public string KISE {
                get {
                    try {
                        return ((string)(this[this.tableORG.KISEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KISE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KISEColumn] = value;
                }
            }

            public string KVKMB {
                get {
                    try {
                        return ((string)(this[this.tableORG.KVKMBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KVKMB\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KVKMBColumn] = value;
                }
            }

            public int LASTFOLDER {
                get {
                    try {
                        return ((int)(this[this.tableORG.LASTFOLDERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LASTFOLDER\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LASTFOLDERColumn] = value;
                }
            }

            public global::System.DateTime LDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.LDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LDATE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LDATEColumn] = value;
                }
            }

            public short LOWEDKPRIORITY {
                get {
                    try {
                        return ((short)(this[this.tableORG.LOWEDKPRIORITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LOWEDKPRIORITY\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LOWEDKPRIORITYColumn] = value;
                }
            }

            public global::System.DateTime LPERDATE {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableORG.LPERDATEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LPERDATE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LPERDATEColumn] = value;
                }
            }

            public short LPERTYPE {
                get {
                    try {
                        return ((short)(this[this.tableORG.LPERTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LPERTYPE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LPERTYPEColumn] = value;
                }
            }

            public short MOBISIGN {
                get {
                    try {
                        return ((short)(this[this.tableORG.MOBISIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MOBISIGN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.MOBISIGNColumn] = value;
                }
            }

            public short NNSWITCHIT {
                get {
                    try {
                        return ((short)(this[this.tableORG.NNSWITCHITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNSWITCHIT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.NNSWITCHITColumn] = value;
                }
            }

            public short NNSWITCHRT {
                get {
                    try {
                        return ((short)(this[this.tableORG.NNSWITCHRTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NNSWITCHRT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.NNSWITCHRTColumn] = value;
                }
            }

            public short PFUOTV {
                get {
                    try {
                        return ((short)(this[this.tableORG.PFUOTVColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PFUOTV\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PFUOTVColumn] = value;
                }
            }

            public int PLATNUM {
                get {
                    try {
                        return ((int)(this[this.tableORG.PLATNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PLATNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PLATNUMColumn] = value;
                }
            }

            public int REQACCOUNTANT {
                get {
                    try {
                        return ((int)(this[this.tableORG.REQACCOUNTANTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REQACCOUNTANT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.REQACCOUNTANTColumn] = value;
                }
            }

            public int REQSEALCOMPANY {
                get {
                    try {
                        return ((int)(this[this.tableORG.REQSEALCOMPANYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REQSEALCOMPANY\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.REQSEALCOMPANYColumn] = value;
                }
            }

            public int ROWCNTRNN {
                get {
                    try {
                        return ((int)(this[this.tableORG.ROWCNTRNNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ROWCNTRNN\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ROWCNTRNNColumn] = value;
                }
            }

            public short RTFTMPLAUTOIMP {
                get {
                    try {
                        return ((short)(this[this.tableORG.RTFTMPLAUTOIMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RTFTMPLAUTOIMP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.RTFTMPLAUTOIMPColumn] = value;
                }
            }

            public short SEND_EDC_INFO {
                get {
                    try {
                        return ((short)(this[this.tableORG.SEND_EDC_INFOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SEND_EDC_INFO\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SEND_EDC_INFOColumn] = value;
                }
            }

            public short SEND_PARTNER_IFREG {
                get {
                    try {
                        return ((short)(this[this.tableORG.SEND_PARTNER_IFREGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SEND_PARTNER_IFREG\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SEND_PARTNER_IFREGColumn] = value;
                }
            }

            public short SENDPFUTODPS {
                get {
                    try {
                        return ((short)(this[this.tableORG.SENDPFUTODPSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SENDPFUTODPS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SENDPFUTODPSColumn] = value;
                }
            }

            public short SIGNBUH {
                get {
                    try {
                        return ((short)(this[this.tableORG.SIGNBUHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNBUH\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SIGNBUHColumn] = value;
                }
            }

            public int SIGNKEYTYPE {
                get {
                    try {
                        return ((int)(this[this.tableORG.SIGNKEYTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNKEYTYPE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SIGNKEYTYPEColumn] = value;
                }
            }

            public short SIGNPRED {
                get {
                    try {
                        return ((short)(this[this.tableORG.SIGNPREDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNPRED\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SIGNPREDColumn] = value;
                }
            }

            public int SINGLETAX {
                get {
                    try {
                        return ((int)(this[this.tableORG.SINGLETAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SINGLETAX\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SINGLETAXColumn] = value;
                }
            }

            public string STATCD {
                get {
                    try {
                        return ((string)(this[this.tableORG.STATCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STATCD\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.STATCDColumn] = value;
                }
            }

            public short SYNC {
                get {
                    try {
                        return ((short)(this[this.tableORG.SYNCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SYNC\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SYNCColumn] = value;
                }
            }

            public int FLAGS {
                get {
                    try {
                        return ((int)(this[this.tableORG.FLAGSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FLAGS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FLAGSColumn] = value;
                }
            }

            public byte[] DATA {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.DATAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DATA\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.DATAColumn] = value;
                }
            }

            public string ALLOWSWINEDUSRCONF {
                get {
                    try {
                        return ((string)(this[this.tableORG.ALLOWSWINEDUSRCONFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ALLOWSWINEDUSRCONF\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ALLOWSWINEDUSRCONFColumn] = value;
                }
            }

            public short PRINTIMGSTAMP {
                get {
                    try {
                        return ((short)(this[this.tableORG.PRINTIMGSTAMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRINTIMGSTAMP\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PRINTIMGSTAMPColumn] = value;
                }
            }

            public int RTFSIGNERCHECK {
                get {
                    try {
                        return ((int)(this[this.tableORG.RTFSIGNERCHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RTFSIGNERCHECK\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.RTFSIGNERCHECKColumn] = value;
                }
            }

            public byte SIGNSTAMPSTRONG {
                get {
                    try {
                        return ((byte)(this[this.tableORG.SIGNSTAMPSTRONGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SIGNSTAMPSTRONG\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.SIGNSTAMPSTRONGColumn] = value;
                }
            }

            public string FSSUACCNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.FSSUACCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FSSUACCNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FSSUACCNUMColumn] = value;
                }
            }

            public string FSSUNUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.FSSUNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FSSUNUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FSSUNUMColumn] = value;
                }
            }

            public string FSSUACC {
                get {
                    try {
                        return ((string)(this[this.tableORG.FSSUACCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FSSUACC\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FSSUACCColumn] = value;
                }
            }

            public int FSSUMFO {
                get {
                    try {
                        return ((int)(this[this.tableORG.FSSUMFOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FSSUMFO\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FSSUMFOColumn] = value;
                }
            }

            public string FSSUBANKNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.FSSUBANKNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FSSUBANKNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FSSUBANKNAMEColumn] = value;
                }
            }

            public string FSSUNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.FSSUNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FSSUNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.FSSUNAMEColumn] = value;
                }
            }

            public string EXCISENUM {
                get {
                    try {
                        return ((string)(this[this.tableORG.EXCISENUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXCISENUM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.EXCISENUMColumn] = value;
                }
            }

            public string EXCISENAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.EXCISENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EXCISENAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.EXCISENAMEColumn] = value;
                }
            }

            public string LEADLASTNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.LEADLASTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEADLASTNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LEADLASTNAMEColumn] = value;
                }
            }

            public string LEADNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.LEADNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEADNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LEADNAMEColumn] = value;
                }
            }

            public string LEADPATRONYM {
                get {
                    try {
                        return ((string)(this[this.tableORG.LEADPATRONYMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEADPATRONYM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LEADPATRONYMColumn] = value;
                }
            }

            public string CHIEFACCLASTNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.CHIEFACCLASTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHIEFACCLASTNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CHIEFACCLASTNAMEColumn] = value;
                }
            }

            public string CHIEFACCNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.CHIEFACCNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHIEFACCNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CHIEFACCNAMEColumn] = value;
                }
            }

            public string CHIEFACCPATRONYM {
                get {
                    try {
                        return ((string)(this[this.tableORG.CHIEFACCPATRONYMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHIEFACCPATRONYM\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.CHIEFACCPATRONYMColumn] = value;
                }
            }

            public int RROSIGNERCHECK {
                get {
                    try {
                        return ((int)(this[this.tableORG.RROSIGNERCHECKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RROSIGNERCHECK\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.RROSIGNERCHECKColumn] = value;
                }
            }

            public short PRINTNAMEPARTNER {
                get {
                    try {
                        return ((short)(this[this.tableORG.PRINTNAMEPARTNERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'PRINTNAMEPARTNER\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.PRINTNAMEPARTNERColumn] = value;
                }
            }

            public short ISRATEVAT {
                get {
                    try {
                        return ((short)(this[this.tableORG.ISRATEVATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISRATEVAT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ISRATEVATColumn] = value;
                }
            }

            public short ISRATEEXCISE {
                get {
                    try {
                        return ((short)(this[this.tableORG.ISRATEEXCISEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ISRATEEXCISE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ISRATEEXCISEColumn] = value;
                }
            }

            public string RATEVAT {
                get {
                    try {
                        return ((string)(this[this.tableORG.RATEVATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RATEVAT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.RATEVATColumn] = value;
                }
            }

            public string RATEEXCISE {
                get {
                    try {
                        return ((string)(this[this.tableORG.RATEEXCISEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'RATEEXCISE\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.RATEEXCISEColumn] = value;
                }
            }

            public string LEI {
                get {
                    try {
                        return ((string)(this[this.tableORG.LEIColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LEI\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.LEIColumn] = value;
                }
            }

            public byte[] IMGCOMPLOGO {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.IMGCOMPLOGOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IMGCOMPLOGO\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IMGCOMPLOGOColumn] = value;
                }
            }

            public byte[] IMGCOMPLOGOBASE64 {
                get {
                    try {
                        return ((byte[])(this[this.tableORG.IMGCOMPLOGOBASE64Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IMGCOMPLOGOBASE64\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.IMGCOMPLOGOBASE64Column] = value;
                }
            }

            public int KS {
                get {
                    try {
                        return ((int)(this[this.tableORG.KSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KSColumn] = value;
                }
            }

            public string ACTSONBASIS {
                get {
                    try {
                        return ((string)(this[this.tableORG.ACTSONBASISColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACTSONBASIS\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.ACTSONBASISColumn] = value;
                }
            }

            public string KATOTTG {
                get {
                    try {
                        return ((string)(this[this.tableORG.KATOTTGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KATOTTG\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KATOTTGColumn] = value;
                }
            }

            public string KATOTTGNAME {
                get {
                    try {
                        return ((string)(this[this.tableORG.KATOTTGNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'KATOTTGNAME\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.KATOTTGNAMEColumn] = value;
                }
            }

            public short OZNKODIF {
                get {
                    try {
                        return ((short)(this[this.tableORG.OZNKODIFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OZNKODIF\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.OZNKODIFColumn] = value;
                }
            }

            public short OZNKOAT {
                get {
                    try {
                        return ((short)(this[this.tableORG.OZNKOATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'OZNKOAT\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.OZNKOATColumn] = value;
                }
            }

            public short USEUSERIMAGES {
                get {
                    try {
                        return ((short)(this[this.tableORG.USEUSERIMAGESColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'USEUSERIMAGES\' в таблице \'ORG\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORG.USEUSERIMAGESColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableORG.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableORG.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDSPRNull() {
                return this.IsNull(this.tableORG.IDSPRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDSPRNull() {
                this[this.tableORG.IDSPRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFIRMNull() {
                return this.IsNull(this.tableORG.FIRMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFIRMNull() {
                this[this.tableORG.FIRMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEDRPOUNull() {
                return this.IsNull(this.tableORG.EDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEDRPOUNull() {
                this[this.tableORG.EDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSHORTNAMENull() {
                return this.IsNull(this.tableORG.SHORTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSHORTNAMENull() {
                this[this.tableORG.SHORTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableORG.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableORG.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSHORTLATNull() {
                return this.IsNull(this.tableORG.SHORTLATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSHORTLATNull() {
                this[this.tableORG.SHORTLATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsJURNull() {
                return this.IsNull(this.tableORG.JURColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetJURNull() {
                this[this.tableORG.JURColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDELETEDNull() {
                return this.IsNull(this.tableORG.DELETEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDELETEDNull() {
                this[this.tableORG.DELETEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGTAXDATENull() {
                return this.IsNull(this.tableORG.REGTAXDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGTAXDATENull() {
                this[this.tableORG.REGTAXDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGTAXNUMNull() {
                return this.IsNull(this.tableORG.REGTAXNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGTAXNUMNull() {
                this[this.tableORG.REGTAXNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGETTAXDATENull() {
                return this.IsNull(this.tableORG.GETTAXDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGETTAXDATENull() {
                this[this.tableORG.GETTAXDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINDTAXNUMNull() {
                return this.IsNull(this.tableORG.INDTAXNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINDTAXNUMNull() {
                this[this.tableORG.INDTAXNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENDSNull() {
                return this.IsNull(this.tableORG.CODENDSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENDSNull() {
                this[this.tableORG.CODENDSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAXINSPNUMNull() {
                return this.IsNull(this.tableORG.TAXINSPNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAXINSPNUMNull() {
                this[this.tableORG.TAXINSPNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOLDTAXINSPNull() {
                return this.IsNull(this.tableORG.OLDTAXINSPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOLDTAXINSPNull() {
                this[this.tableORG.OLDTAXINSPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGOVREGNull() {
                return this.IsNull(this.tableORG.GOVREGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGOVREGNull() {
                this[this.tableORG.GOVREGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGOVREGDATENull() {
                return this.IsNull(this.tableORG.GOVREGDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGOVREGDATENull() {
                this[this.tableORG.GOVREGDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGOVREGNUMNull() {
                return this.IsNull(this.tableORG.GOVREGNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGOVREGNUMNull() {
                this[this.tableORG.GOVREGNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROPERTYNull() {
                return this.IsNull(this.tableORG.PROPERTYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROPERTYNull() {
                this[this.tableORG.PROPERTYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsORGLEGALNull() {
                return this.IsNull(this.tableORG.ORGLEGALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetORGLEGALNull() {
                this[this.tableORG.ORGLEGALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTIVITYNull() {
                return this.IsNull(this.tableORG.ACTIVITYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTIVITYNull() {
                this[this.tableORG.ACTIVITYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUBORDNull() {
                return this.IsNull(this.tableORG.SUBORDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUBORDNull() {
                this[this.tableORG.SUBORDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHIGHEREDRPOUNull() {
                return this.IsNull(this.tableORG.HIGHEREDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHIGHEREDRPOUNull() {
                this[this.tableORG.HIGHEREDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFINANCNull() {
                return this.IsNull(this.tableORG.FINANCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFINANCNull() {
                this[this.tableORG.FINANCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADMINNull() {
                return this.IsNull(this.tableORG.ADMINColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADMINNull() {
                this[this.tableORG.ADMINColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATFUNDNull() {
                return this.IsNull(this.tableORG.STATFUNDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATFUNDNull() {
                this[this.tableORG.STATFUNDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsENTQTYNull() {
                return this.IsNull(this.tableORG.ENTQTYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetENTQTYNull() {
                this[this.tableORG.ENTQTYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINSURNUMNull() {
                return this.IsNull(this.tableORG.INSURNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINSURNUMNull() {
                this[this.tableORG.INSURNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINSURFNDNUMNull() {
                return this.IsNull(this.tableORG.INSURFNDNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINSURFNDNUMNull() {
                this[this.tableORG.INSURFNDNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISSUESNull() {
                return this.IsNull(this.tableORG.ISSUESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISSUESNull() {
                this[this.tableORG.ISSUESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWATERNull() {
                return this.IsNull(this.tableORG.WATERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWATERNull() {
                this[this.tableORG.WATERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUNEMPNUMNull() {
                return this.IsNull(this.tableORG.UNEMPNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUNEMPNUMNull() {
                this[this.tableORG.UNEMPNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKOATYYNull() {
                return this.IsNull(this.tableORG.KOATYYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKOATYYNull() {
                this[this.tableORG.KOATYYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEADINDTAXNull() {
                return this.IsNull(this.tableORG.LEADINDTAXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEADINDTAXNull() {
                this[this.tableORG.LEADINDTAXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEADFIONull() {
                return this.IsNull(this.tableORG.LEADFIOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEADFIONull() {
                this[this.tableORG.LEADFIOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEADTELWNull() {
                return this.IsNull(this.tableORG.LEADTELWColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEADTELWNull() {
                this[this.tableORG.LEADTELWColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEADTELHNull() {
                return this.IsNull(this.tableORG.LEADTELHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEADTELHNull() {
                this[this.tableORG.LEADTELHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEADTELADDNull() {
                return this.IsNull(this.tableORG.LEADTELADDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEADTELADDNull() {
                this[this.tableORG.LEADTELADDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHIEFACCINDTAXNull() {
                return this.IsNull(this.tableORG.CHIEFACCINDTAXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHIEFACCINDTAXNull() {
                this[this.tableORG.CHIEFACCINDTAXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHIEFACCFIONull() {
                return this.IsNull(this.tableORG.CHIEFACCFIOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHIEFACCFIONull() {
                this[this.tableORG.CHIEFACCFIOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHIEFACCTELWNull() {
                return this.IsNull(this.tableORG.CHIEFACCTELWColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHIEFACCTELWNull() {
                this[this.tableORG.CHIEFACCTELWColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHIEFACCTELHNull() {
                return this.IsNull(this.tableORG.CHIEFACCTELHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHIEFACCTELHNull() {
                this[this.tableORG.CHIEFACCTELHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHIEFACCTELADDNull() {
                return this.IsNull(this.tableORG.CHIEFACCTELADDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHIEFACCTELADDNull() {
                this[this.tableORG.CHIEFACCTELADDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINSURFNDACCNUMNull() {
                return this.IsNull(this.tableORG.INSURFNDACCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINSURFNDACCNUMNull() {
                this[this.tableORG.INSURFNDACCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKEYNull() {
                return this.IsNull(this.tableORG.KEYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKEYNull() {
                this[this.tableORG.KEYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEBEGNull() {
                return this.IsNull(this.tableORG.DATEBEGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEBEGNull() {
                this[this.tableORG.DATEBEGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCLOSEDDATENull() {
                return this.IsNull(this.tableORG.CLOSEDDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCLOSEDDATENull() {
                this[this.tableORG.CLOSEDDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFORMPARTNull() {
                return this.IsNull(this.tableORG.FORMPARTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFORMPARTNull() {
                this[this.tableORG.FORMPARTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOKONXNull() {
                return this.IsNull(this.tableORG.OKONXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOKONXNull() {
                this[this.tableORG.OKONXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNOTPRNull() {
                return this.IsNull(this.tableORG.NOTPRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNOTPRNull() {
                this[this.tableORG.NOTPRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLATPHISPREDNull() {
                return this.IsNull(this.tableORG.PLATPHISPREDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLATPHISPREDNull() {
                this[this.tableORG.PLATPHISPREDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLATPHISSOVMNull() {
                return this.IsNull(this.tableORG.PLATPHISSOVMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLATPHISSOVMNull() {
                this[this.tableORG.PLATPHISSOVMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLATSPNull() {
                return this.IsNull(this.tableORG.PLATSPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLATSPNull() {
                this[this.tableORG.PLATSPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLATSG1Null() {
                return this.IsNull(this.tableORG.PLATSG1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLATSG1Null() {
                this[this.tableORG.PLATSG1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLATSG2Null() {
                return this.IsNull(this.tableORG.PLATSG2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLATSG2Null() {
                this[this.tableORG.PLATSG2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNOTPLATNDSNull() {
                return this.IsNull(this.tableORG.NOTPLATNDSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNOTPLATNDSNull() {
                this[this.tableORG.NOTPLATNDSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMONTHNDSNull() {
                return this.IsNull(this.tableORG.MONTHNDSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMONTHNDSNull() {
                this[this.tableORG.MONTHNDSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVARTNDSNull() {
                return this.IsNull(this.tableORG.KVARTNDSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVARTNDSNull() {
                this[this.tableORG.KVARTNDSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLATMMNull() {
                return this.IsNull(this.tableORG.PLATMMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLATMMNull() {
                this[this.tableORG.PLATMMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLATTNull() {
                return this.IsNull(this.tableORG.PLATTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLATTNull() {
                this[this.tableORG.PLATTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLATENNull() {
                return this.IsNull(this.tableORG.PLATENColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLATENNull() {
                this[this.tableORG.PLATENColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEFREKV1Null() {
                return this.IsNull(this.tableORG.DEFREKV1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEFREKV1Null() {
                this[this.tableORG.DEFREKV1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEFREKV2Null() {
                return this.IsNull(this.tableORG.DEFREKV2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEFREKV2Null() {
                this[this.tableORG.DEFREKV2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDFOLDERNull() {
                return this.IsNull(this.tableORG.IDFOLDERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDFOLDERNull() {
                this[this.tableORG.IDFOLDERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEUPDATENull() {
                return this.IsNull(this.tableORG.DATEUPDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEUPDATENull() {
                this[this.tableORG.DATEUPDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATEAISRPPNull() {
                return this.IsNull(this.tableORG.DATEAISRPPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATEAISRPPNull() {
                this[this.tableORG.DATEAISRPPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAXERNull() {
                return this.IsNull(this.tableORG.TAXERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAXERNull() {
                this[this.tableORG.TAXERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNOTESNull() {
                return this.IsNull(this.tableORG.NOTESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNOTESNull() {
                this[this.tableORG.NOTESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGIONNull() {
                return this.IsNull(this.tableORG.REGIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGIONNull() {
                this[this.tableORG.REGIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNUMNull() {
                return this.IsNull(this.tableORG.NUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNUMNull() {
                this[this.tableORG.NUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVKNull() {
                return this.IsNull(this.tableORG.KVKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVKNull() {
                this[this.tableORG.KVKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKTVKNull() {
                return this.IsNull(this.tableORG.KTVKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKTVKNull() {
                this[this.tableORG.KTVKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDKUDNull() {
                return this.IsNull(this.tableORG.DKUDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDKUDNull() {
                this[this.tableORG.DKUDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEADPOSNull() {
                return this.IsNull(this.tableORG.LEADPOSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEADPOSNull() {
                this[this.tableORG.LEADPOSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHIEFACCPOSNull() {
                return this.IsNull(this.tableORG.CHIEFACCPOSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHIEFACCPOSNull() {
                this[this.tableORG.CHIEFACCPOSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGOVPARTNull() {
                return this.IsNull(this.tableORG.GOVPARTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGOVPARTNull() {
                this[this.tableORG.GOVPARTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVEDNull() {
                return this.IsNull(this.tableORG.KVEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVEDNull() {
                this[this.tableORG.KVEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSECRETNull() {
                return this.IsNull(this.tableORG.SECRETColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSECRETNull() {
                this[this.tableORG.SECRETColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIND_NNull() {
                return this.IsNull(this.tableORG.IND_NColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIND_NNull() {
                this[this.tableORG.IND_NColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKAZNull() {
                return this.IsNull(this.tableORG.KAZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKAZNull() {
                this[this.tableORG.KAZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAUKANull() {
                return this.IsNull(this.tableORG.NAUKAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAUKANull() {
                this[this.tableORG.NAUKAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRIKAZNull() {
                return this.IsNull(this.tableORG.PRIKAZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRIKAZNull() {
                this[this.tableORG.PRIKAZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROWNull() {
                return this.IsNull(this.tableORG.PROWColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROWNull() {
                this[this.tableORG.PROWColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGNull() {
                return this.IsNull(this.tableORG.REGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGNull() {
                this[this.tableORG.REGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGNNull() {
                return this.IsNull(this.tableORG.REGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGNNull() {
                this[this.tableORG.REGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSECRNull() {
                return this.IsNull(this.tableORG.SECRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSECRNull() {
                this[this.tableORG.SECRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSOB1Null() {
                return this.IsNull(this.tableORG.SOB1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSOB1Null() {
                this[this.tableORG.SOB1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTRATNull() {
                return this.IsNull(this.tableORG.STRATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTRATNull() {
                this[this.tableORG.STRATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUPRNull() {
                return this.IsNull(this.tableORG.UPRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUPRNull() {
                this[this.tableORG.UPRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMPDEPNull() {
                return this.IsNull(this.tableORG.MPDEPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMPDEPNull() {
                this[this.tableORG.MPDEPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMPDIRNull() {
                return this.IsNull(this.tableORG.MPDIRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMPDIRNull() {
                this[this.tableORG.MPDIRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMPBRANCHNull() {
                return this.IsNull(this.tableORG.MPBRANCHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMPBRANCHNull() {
                this[this.tableORG.MPBRANCHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDKUNull() {
                return this.IsNull(this.tableORG.DKUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDKUNull() {
                this[this.tableORG.DKUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsORGSTATUSNull() {
                return this.IsNull(this.tableORG.ORGSTATUSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetORGSTATUSNull() {
                this[this.tableORG.ORGSTATUSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsZVITCATEGORYNull() {
                return this.IsNull(this.tableORG.ZVITCATEGORYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetZVITCATEGORYNull() {
                this[this.tableORG.ZVITCATEGORYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFULLADDRESNull() {
                return this.IsNull(this.tableORG.FULLADDRESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFULLADDRESNull() {
                this[this.tableORG.FULLADDRESColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKMPLCODENull() {
                return this.IsNull(this.tableORG.KMPLCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKMPLCODENull() {
                this[this.tableORG.KMPLCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPTNull() {
                return this.IsNull(this.tableORG.DEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPTNull() {
                this[this.tableORG.DEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKNTYPENull() {
                return this.IsNull(this.tableORG.KNTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKNTYPENull() {
                this[this.tableORG.KNTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATUTENull() {
                return this.IsNull(this.tableORG.STATUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATUTENull() {
                this[this.tableORG.STATUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGDATESTATUTENull() {
                return this.IsNull(this.tableORG.REGDATESTATUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGDATESTATUTENull() {
                this[this.tableORG.REGDATESTATUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAVENUMBERSNull() {
                return this.IsNull(this.tableORG.AVENUMBERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAVENUMBERSNull() {
                this[this.tableORG.AVENUMBERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFILENAMESTATUTENull() {
                return this.IsNull(this.tableORG.FILENAMESTATUTEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFILENAMESTATUTENull() {
                this[this.tableORG.FILENAMESTATUTEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSRKNull() {
                return this.IsNull(this.tableORG.SRKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSRKNull() {
                this[this.tableORG.SRKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHIGHERDEPTNull() {
                return this.IsNull(this.tableORG.HIGHERDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHIGHERDEPTNull() {
                this[this.tableORG.HIGHERDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFREENull() {
                return this.IsNull(this.tableORG.FREEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFREENull() {
                this[this.tableORG.FREEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODE_HBMPDEPNull() {
                return this.IsNull(this.tableORG.CODE_HBMPDEPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODE_HBMPDEPNull() {
                this[this.tableORG.CODE_HBMPDEPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODE_HBMPDIRNull() {
                return this.IsNull(this.tableORG.CODE_HBMPDIRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODE_HBMPDIRNull() {
                this[this.tableORG.CODE_HBMPDIRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODE_HBMPBRANCHNull() {
                return this.IsNull(this.tableORG.CODE_HBMPBRANCHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODE_HBMPBRANCHNull() {
                this[this.tableORG.CODE_HBMPBRANCHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFLAGTRANSMNull() {
                return this.IsNull(this.tableORG.FLAGTRANSMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFLAGTRANSMNull() {
                this[this.tableORG.FLAGTRANSMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCONTRSIGNNull() {
                return this.IsNull(this.tableORG.CONTRSIGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCONTRSIGNNull() {
                this[this.tableORG.CONTRSIGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDUMMY_CODENull() {
                return this.IsNull(this.tableORG.DUMMY_CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDUMMY_CODENull() {
                this[this.tableORG.DUMMY_CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGOVREGNAMENull() {
                return this.IsNull(this.tableORG.GOVREGNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGOVREGNAMENull() {
                this[this.tableORG.GOVREGNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROPERTYNAMENull() {
                return this.IsNull(this.tableORG.PROPERTYNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROPERTYNAMENull() {
                this[this.tableORG.PROPERTYNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsORGLEGALNAMENull() {
                return this.IsNull(this.tableORG.ORGLEGALNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetORGLEGALNAMENull() {
                this[this.tableORG.ORGLEGALNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTIVITYNAMENull() {
                return this.IsNull(this.tableORG.ACTIVITYNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTIVITYNAMENull() {
                this[this.tableORG.ACTIVITYNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFINANCNAMENull() {
                return this.IsNull(this.tableORG.FINANCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFINANCNAMENull() {
                this[this.tableORG.FINANCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVKNAMENull() {
                return this.IsNull(this.tableORG.KVKNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVKNAMENull() {
                this[this.tableORG.KVKNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKTVKNAMENull() {
                return this.IsNull(this.tableORG.KTVKNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKTVKNAMENull() {
                this[this.tableORG.KTVKNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADMINNAMENull() {
                return this.IsNull(this.tableORG.ADMINNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADMINNAMENull() {
                this[this.tableORG.ADMINNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAXINSPNAMENull() {
                return this.IsNull(this.tableORG.TAXINSPNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAXINSPNAMENull() {
                this[this.tableORG.TAXINSPNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVEDNAMENull() {
                return this.IsNull(this.tableORG.KVEDNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVEDNAMENull() {
                this[this.tableORG.KVEDNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISSUENAMENull() {
                return this.IsNull(this.tableORG.ISSUENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISSUENAMENull() {
                this[this.tableORG.ISSUENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTCDNUMNull() {
                return this.IsNull(this.tableORG.TCDNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTCDNUMNull() {
                this[this.tableORG.TCDNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDCZNUMNull() {
                return this.IsNull(this.tableORG.DCZNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDCZNUMNull() {
                this[this.tableORG.DCZNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCATPLATNUMNull() {
                return this.IsNull(this.tableORG.CATPLATNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCATPLATNUMNull() {
                this[this.tableORG.CATPLATNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOSONUMNull() {
                return this.IsNull(this.tableORG.OSONUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOSONUMNull() {
                this[this.tableORG.OSONUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUDEPTNull() {
                return this.IsNull(this.tableORG.PFUDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUDEPTNull() {
                this[this.tableORG.PFUDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUPILGNull() {
                return this.IsNull(this.tableORG.PFUPILGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUPILGNull() {
                this[this.tableORG.PFUPILGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUNUMNull() {
                return this.IsNull(this.tableORG.PFUNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUNUMNull() {
                this[this.tableORG.PFUNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTCDNAMENull() {
                return this.IsNull(this.tableORG.TCDNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTCDNAMENull() {
                this[this.tableORG.TCDNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDCZNAMENull() {
                return this.IsNull(this.tableORG.DCZNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDCZNAMENull() {
                this[this.tableORG.DCZNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUNAMENull() {
                return this.IsNull(this.tableORG.PFUNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUNAMENull() {
                this[this.tableORG.PFUNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLATNAMENull() {
                return this.IsNull(this.tableORG.PLATNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLATNAMENull() {
                this[this.tableORG.PLATNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOSONAMENull() {
                return this.IsNull(this.tableORG.OSONAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOSONAMENull() {
                this[this.tableORG.OSONAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFURESPNull() {
                return this.IsNull(this.tableORG.PFURESPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFURESPNull() {
                this[this.tableORG.PFURESPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVEDNUMNull() {
                return this.IsNull(this.tableORG.KVEDNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVEDNUMNull() {
                this[this.tableORG.KVEDNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAXINSPNull() {
                return this.IsNull(this.tableORG.TAXINSPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAXINSPNull() {
                this[this.tableORG.TAXINSPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsORGLEGALNUMNull() {
                return this.IsNull(this.tableORG.ORGLEGALNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetORGLEGALNUMNull() {
                this[this.tableORG.ORGLEGALNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFSSNUMNull() {
                return this.IsNull(this.tableORG.FSSNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFSSNUMNull() {
                this[this.tableORG.FSSNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFSSNAMENull() {
                return this.IsNull(this.tableORG.FSSNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFSSNAMENull() {
                this[this.tableORG.FSSNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKOATUUNAMENull() {
                return this.IsNull(this.tableORG.KOATUUNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKOATUUNAMENull() {
                this[this.tableORG.KOATUUNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUOTVINNNull() {
                return this.IsNull(this.tableORG.PFUOTVINNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUOTVINNNull() {
                this[this.tableORG.PFUOTVINNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUOTVFIONull() {
                return this.IsNull(this.tableORG.PFUOTVFIOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUOTVFIONull() {
                this[this.tableORG.PFUOTVFIOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAXINSPEDRPOUNull() {
                return this.IsNull(this.tableORG.TAXINSPEDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAXINSPEDRPOUNull() {
                this[this.tableORG.TAXINSPEDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIMGPREDSTAMPNull() {
                return this.IsNull(this.tableORG.IMGPREDSTAMPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIMGPREDSTAMPNull() {
                this[this.tableORG.IMGPREDSTAMPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIMGBUHSIGNNull() {
                return this.IsNull(this.tableORG.IMGBUHSIGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIMGBUHSIGNNull() {
                this[this.tableORG.IMGBUHSIGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIMGDIRSIGNNull() {
                return this.IsNull(this.tableORG.IMGDIRSIGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIMGDIRSIGNNull() {
                this[this.tableORG.IMGDIRSIGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBROSPNUMNull() {
                return this.IsNull(this.tableORG.BROSPNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBROSPNUMNull() {
                this[this.tableORG.BROSPNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMULTISENDNull() {
                return this.IsNull(this.tableORG.MULTISENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMULTISENDNull() {
                this[this.tableORG.MULTISENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsORG_TYPE_TELDANEXNull() {
                return this.IsNull(this.tableORG.ORG_TYPE_TELDANEXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetORG_TYPE_TELDANEXNull() {
                this[this.tableORG.ORG_TYPE_TELDANEXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROF_RISK_PCTNull() {
                return this.IsNull(this.tableORG.PROF_RISK_PCTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROF_RISK_PCTNull() {
                this[this.tableORG.PROF_RISK_PCTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROF_RISKNull() {
                return this.IsNull(this.tableORG.PROF_RISKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROF_RISKNull() {
                this[this.tableORG.PROF_RISKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAINORGSENDNull() {
                return this.IsNull(this.tableORG.MAINORGSENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAINORGSENDNull() {
                this[this.tableORG.MAINORGSENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAINORGMAILNull() {
                return this.IsNull(this.tableORG.MAINORGMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAINORGMAILNull() {
                this[this.tableORG.MAINORGMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAINORGXCHGSERTNull() {
                return this.IsNull(this.tableORG.MAINORGXCHGSERTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAINORGXCHGSERTNull() {
                this[this.tableORG.MAINORGXCHGSERTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPTPDRNull() {
                return this.IsNull(this.tableORG.DEPTPDRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPTPDRNull() {
                this[this.tableORG.DEPTPDRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHILDORGSENDNull() {
                return this.IsNull(this.tableORG.CHILDORGSENDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHILDORGSENDNull() {
                this[this.tableORG.CHILDORGSENDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBANKFINIDNull() {
                return this.IsNull(this.tableORG.BANKFINIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBANKFINIDNull() {
                this[this.tableORG.BANKFINIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISGOVORGNull() {
                return this.IsNull(this.tableORG.ISGOVORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISGOVORGNull() {
                this[this.tableORG.ISGOVORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGOVTYPENull() {
                return this.IsNull(this.tableORG.GOVTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGOVTYPENull() {
                this[this.tableORG.GOVTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsGOVDEPTNull() {
                return this.IsNull(this.tableORG.GOVDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetGOVDEPTNull() {
                this[this.tableORG.GOVDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSESDOMAILNull() {
                return this.IsNull(this.tableORG.USESDOMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSESDOMAILNull() {
                this[this.tableORG.USESDOMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPROCPTAXNull() {
                return this.IsNull(this.tableORG.PROCPTAXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPROCPTAXNull() {
                this[this.tableORG.PROCPTAXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDCZADRNull() {
                return this.IsNull(this.tableORG.DCZADRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDCZADRNull() {
                this[this.tableORG.DCZADRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSESHORTCURRENCYNull() {
                return this.IsNull(this.tableORG.USESHORTCURRENCYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSESHORTCURRENCYNull() {
                this[this.tableORG.USESHORTCURRENCYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsHIGHERORGNAMENull() {
                return this.IsNull(this.tableORG.HIGHERORGNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetHIGHERORGNAMENull() {
                this[this.tableORG.HIGHERORGNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISDEPTNull() {
                return this.IsNull(this.tableORG.ISDEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISDEPTNull() {
                this[this.tableORG.ISDEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBANKFINTYPENull() {
                return this.IsNull(this.tableORG.BANKFINTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBANKFINTYPENull() {
                this[this.tableORG.BANKFINTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUOGUNull() {
                return this.IsNull(this.tableORG.PFUOGUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUOGUNull() {
                this[this.tableORG.PFUOGUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUOGUNAMENull() {
                return this.IsNull(this.tableORG.PFUOGUNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUOGUNAMENull() {
                this[this.tableORG.PFUOGUNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRESIDENTNull() {
                return this.IsNull(this.tableORG.RESIDENTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRESIDENTNull() {
                this[this.tableORG.RESIDENTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVUPL_ZP1Null() {
                return this.IsNull(this.tableORG.VUPL_ZP1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVUPL_ZP1Null() {
                this[this.tableORG.VUPL_ZP1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsVUPL_ZP2Null() {
                return this.IsNull(this.tableORG.VUPL_ZP2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetVUPL_ZP2Null() {
                this[this.tableORG.VUPL_ZP2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAXINSPNUMFINNull() {
                return this.IsNull(this.tableORG.TAXINSPNUMFINColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAXINSPNUMFINNull() {
                this[this.tableORG.TAXINSPNUMFINColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTAXINSPNAMEFINNull() {
                return this.IsNull(this.tableORG.TAXINSPNAMEFINColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTAXINSPNAMEFINNull() {
                this[this.tableORG.TAXINSPNAMEFINColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRINTIMGSIGNNull() {
                return this.IsNull(this.tableORG.PRINTIMGSIGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRINTIMGSIGNNull() {
                this[this.tableORG.PRINTIMGSIGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDFCHECKNull() {
                return this.IsNull(this.tableORG.DFCHECKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDFCHECKNull() {
                this[this.tableORG.DFCHECKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsINDFOPNull() {
                return this.IsNull(this.tableORG.INDFOPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetINDFOPNull() {
                this[this.tableORG.INDFOPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsORGMAINNull() {
                return this.IsNull(this.tableORG.ORGMAINColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetORGMAINNull() {
                this[this.tableORG.ORGMAINColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAINORGSHORTNAMENull() {
                return this.IsNull(this.tableORG.MAINORGSHORTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAINORGSHORTNAMENull() {
                this[this.tableORG.MAINORGSHORTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMFOFSSNull() {
                return this.IsNull(this.tableORG.MFOFSSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMFOFSSNull() {
                this[this.tableORG.MFOFSSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCFSSNull() {
                return this.IsNull(this.tableORG.ACCFSSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCFSSNull() {
                this[this.tableORG.ACCFSSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNSIGNERCHECKNull() {
                return this.IsNull(this.tableORG.NNSIGNERCHECKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNSIGNERCHECKNull() {
                this[this.tableORG.NNSIGNERCHECKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAUTOEXPORTPDFNull() {
                return this.IsNull(this.tableORG.AUTOEXPORTPDFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAUTOEXPORTPDFNull() {
                this[this.tableORG.AUTOEXPORTPDFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDFEXPPATHNull() {
                return this.IsNull(this.tableORG.PDFEXPPATHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDFEXPPATHNull() {
                this[this.tableORG.PDFEXPPATHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPDFEXPORTINTERVALNull() {
                return this.IsNull(this.tableORG.PDFEXPORTINTERVALColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPDFEXPORTINTERVALNull() {
                this[this.tableORG.PDFEXPORTINTERVALColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIMGNNSTAMPNull() {
                return this.IsNull(this.tableORG.IMGNNSTAMPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIMGNNSTAMPNull() {
                this[this.tableORG.IMGNNSTAMPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIMGNNSTAMPBZNull() {
                return this.IsNull(this.tableORG.IMGNNSTAMPBZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIMGNNSTAMPBZNull() {
                this[this.tableORG.IMGNNSTAMPBZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIMGBUHSIGNBZNull() {
                return this.IsNull(this.tableORG.IMGBUHSIGNBZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIMGBUHSIGNBZNull() {
                this[this.tableORG.IMGBUHSIGNBZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIMGDIRSIGNBZNull() {
                return this.IsNull(this.tableORG.IMGDIRSIGNBZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIMGDIRSIGNBZNull() {
                this[this.tableORG.IMGDIRSIGNBZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIMGPREDSTAMPBZNull() {
                return this.IsNull(this.tableORG.IMGPREDSTAMPBZColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIMGPREDSTAMPBZNull() {
                this[this.tableORG.IMGPREDSTAMPBZColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBINARIZEIMGNull() {
                return this.IsNull(this.tableORG.BINARIZEIMGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBINARIZEIMGNull() {
                this[this.tableORG.BINARIZEIMGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCDOCCNTUSRNull() {
                return this.IsNull(this.tableORG.CDOCCNTUSRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCDOCCNTUSRNull() {
                this[this.tableORG.CDOCCNTUSRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCNUM_NDSNull() {
                return this.IsNull(this.tableORG.ACCNUM_NDSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCNUM_NDSNull() {
                this[this.tableORG.ACCNUM_NDSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGLIMITHIDENull() {
                return this.IsNull(this.tableORG.REGLIMITHIDEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGLIMITHIDENull() {
                this[this.tableORG.REGLIMITHIDEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSINGLETAX_GRPNull() {
                return this.IsNull(this.tableORG.SINGLETAX_GRPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSINGLETAX_GRPNull() {
                this[this.tableORG.SINGLETAX_GRPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFSSTVPNUMNull() {
                return this.IsNull(this.tableORG.FSSTVPNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFSSTVPNUMNull() {
                this[this.tableORG.FSSTVPNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSE_MAIN_NAMENull() {
                return this.IsNull(this.tableORG.USE_MAIN_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSE_MAIN_NAMENull() {
                this[this.tableORG.USE_MAIN_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXCISESPOILERHIDENull() {
                return this.IsNull(this.tableORG.EXCISESPOILERHIDEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXCISESPOILERHIDENull() {
                this[this.tableORG.EXCISESPOILERHIDEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREG_MIVENO_ONLINENull() {
                return this.IsNull(this.tableORG.REG_MIVENO_ONLINEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREG_MIVENO_ONLINENull() {
                this[this.tableORG.REG_MIVENO_ONLINEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCNUMNull() {
                return this.IsNull(this.tableORG.ACCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCNUMNull() {
                this[this.tableORG.ACCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTUALPACTNull() {
                return this.IsNull(this.tableORG.ACTUALPACTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTUALPACTNull() {
                this[this.tableORG.ACTUALPACTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTUALREPORTNull() {
                return this.IsNull(this.tableORG.ACTUALREPORTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTUALREPORTNull() {
                this[this.tableORG.ACTUALREPORTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsALLOWGRPREJECTNull() {
                return this.IsNull(this.tableORG.ALLOWGRPREJECTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetALLOWGRPREJECTNull() {
                this[this.tableORG.ALLOWGRPREJECTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPTHRDNull() {
                return this.IsNull(this.tableORG.APTHRDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPTHRDNull() {
                this[this.tableORG.APTHRDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsARCHIVEPATHNull() {
                return this.IsNull(this.tableORG.ARCHIVEPATHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetARCHIVEPATHNull() {
                this[this.tableORG.ARCHIVEPATHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsARCHIVEPERNull() {
                return this.IsNull(this.tableORG.ARCHIVEPERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetARCHIVEPERNull() {
                this[this.tableORG.ARCHIVEPERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsARCHIVESAVENull() {
                return this.IsNull(this.tableORG.ARCHIVESAVEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetARCHIVESAVENull() {
                this[this.tableORG.ARCHIVESAVEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHILDCOUNTNull() {
                return this.IsNull(this.tableORG.CHILDCOUNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHILDCOUNTNull() {
                this[this.tableORG.CHILDCOUNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDFDENIEDNull() {
                return this.IsNull(this.tableORG.DFDENIEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDFDENIEDNull() {
                this[this.tableORG.DFDENIEDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDFINVITESHOWNNull() {
                return this.IsNull(this.tableORG.DFINVITESHOWNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDFINVITESHOWNNull() {
                this[this.tableORG.DFINVITESHOWNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDFINVITETASKNull() {
                return this.IsNull(this.tableORG.DFINVITETASKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDFINVITETASKNull() {
                this[this.tableORG.DFINVITETASKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDRAGMETNull() {
                return this.IsNull(this.tableORG.DRAGMETColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDRAGMETNull() {
                this[this.tableORG.DRAGMETColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDRAGMETDATENull() {
                return this.IsNull(this.tableORG.DRAGMETDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDRAGMETDATENull() {
                this[this.tableORG.DRAGMETDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXPDATENull() {
                return this.IsNull(this.tableORG.EXPDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXPDATENull() {
                this[this.tableORG.EXPDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXPNUMNull() {
                return this.IsNull(this.tableORG.EXPNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXPNUMNull() {
                this[this.tableORG.EXPNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKISENull() {
                return this.IsNull(this.tableORG.KISEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKISENull() {
                this[this.tableORG.KISEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKVKMBNull() {
                return this.IsNull(this.tableORG.KVKMBColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKVKMBNull() {
                this[this.tableORG.KVKMBColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLASTFOLDERNull() {
                return this.IsNull(this.tableORG.LASTFOLDERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLASTFOLDERNull() {
                this[this.tableORG.LASTFOLDERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLDATENull() {
                return this.IsNull(this.tableORG.LDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLDATENull() {
                this[this.tableORG.LDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLOWEDKPRIORITYNull() {
                return this.IsNull(this.tableORG.LOWEDKPRIORITYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLOWEDKPRIORITYNull() {
                this[this.tableORG.LOWEDKPRIORITYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLPERDATENull() {
                return this.IsNull(this.tableORG.LPERDATEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLPERDATENull() {
                this[this.tableORG.LPERDATEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLPERTYPENull() {
                return this.IsNull(this.tableORG.LPERTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLPERTYPENull() {
                this[this.tableORG.LPERTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMOBISIGNNull() {
                return this.IsNull(this.tableORG.MOBISIGNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMOBISIGNNull() {
                this[this.tableORG.MOBISIGNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNSWITCHITNull() {
                return this.IsNull(this.tableORG.NNSWITCHITColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNSWITCHITNull() {
                this[this.tableORG.NNSWITCHITColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNNSWITCHRTNull() {
                return this.IsNull(this.tableORG.NNSWITCHRTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNNSWITCHRTNull() {
                this[this.tableORG.NNSWITCHRTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPFUOTVNull() {
                return this.IsNull(this.tableORG.PFUOTVColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPFUOTVNull() {
                this[this.tableORG.PFUOTVColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPLATNUMNull() {
                return this.IsNull(this.tableORG.PLATNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPLATNUMNull() {
                this[this.tableORG.PLATNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREQACCOUNTANTNull() {
                return this.IsNull(this.tableORG.REQACCOUNTANTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREQACCOUNTANTNull() {
                this[this.tableORG.REQACCOUNTANTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREQSEALCOMPANYNull() {
                return this.IsNull(this.tableORG.REQSEALCOMPANYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREQSEALCOMPANYNull() {
                this[this.tableORG.REQSEALCOMPANYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsROWCNTRNNNull() {
                return this.IsNull(this.tableORG.ROWCNTRNNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetROWCNTRNNNull() {
                this[this.tableORG.ROWCNTRNNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRTFTMPLAUTOIMPNull() {
                return this.IsNull(this.tableORG.RTFTMPLAUTOIMPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRTFTMPLAUTOIMPNull() {
                this[this.tableORG.RTFTMPLAUTOIMPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSEND_EDC_INFONull() {
                return this.IsNull(this.tableORG.SEND_EDC_INFOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSEND_EDC_INFONull() {
                this[this.tableORG.SEND_EDC_INFOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSEND_PARTNER_IFREGNull() {
                return this.IsNull(this.tableORG.SEND_PARTNER_IFREGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSEND_PARTNER_IFREGNull() {
                this[this.tableORG.SEND_PARTNER_IFREGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSENDPFUTODPSNull() {
                return this.IsNull(this.tableORG.SENDPFUTODPSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSENDPFUTODPSNull() {
                this[this.tableORG.SENDPFUTODPSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNBUHNull() {
                return this.IsNull(this.tableORG.SIGNBUHColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNBUHNull() {
                this[this.tableORG.SIGNBUHColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNKEYTYPENull() {
                return this.IsNull(this.tableORG.SIGNKEYTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNKEYTYPENull() {
                this[this.tableORG.SIGNKEYTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNPREDNull() {
                return this.IsNull(this.tableORG.SIGNPREDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNPREDNull() {
                this[this.tableORG.SIGNPREDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSINGLETAXNull() {
                return this.IsNull(this.tableORG.SINGLETAXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSINGLETAXNull() {
                this[this.tableORG.SINGLETAXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTATCDNull() {
                return this.IsNull(this.tableORG.STATCDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTATCDNull() {
                this[this.tableORG.STATCDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSYNCNull() {
                return this.IsNull(this.tableORG.SYNCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSYNCNull() {
                this[this.tableORG.SYNCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFLAGSNull() {
                return this.IsNull(this.tableORG.FLAGSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFLAGSNull() {
                this[this.tableORG.FLAGSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDATANull() {
                return this.IsNull(this.tableORG.DATAColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDATANull() {
                this[this.tableORG.DATAColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsALLOWSWINEDUSRCONFNull() {
                return this.IsNull(this.tableORG.ALLOWSWINEDUSRCONFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetALLOWSWINEDUSRCONFNull() {
                this[this.tableORG.ALLOWSWINEDUSRCONFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRINTIMGSTAMPNull() {
                return this.IsNull(this.tableORG.PRINTIMGSTAMPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRINTIMGSTAMPNull() {
                this[this.tableORG.PRINTIMGSTAMPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRTFSIGNERCHECKNull() {
                return this.IsNull(this.tableORG.RTFSIGNERCHECKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRTFSIGNERCHECKNull() {
                this[this.tableORG.RTFSIGNERCHECKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSIGNSTAMPSTRONGNull() {
                return this.IsNull(this.tableORG.SIGNSTAMPSTRONGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSIGNSTAMPSTRONGNull() {
                this[this.tableORG.SIGNSTAMPSTRONGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFSSUACCNUMNull() {
                return this.IsNull(this.tableORG.FSSUACCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFSSUACCNUMNull() {
                this[this.tableORG.FSSUACCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFSSUNUMNull() {
                return this.IsNull(this.tableORG.FSSUNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFSSUNUMNull() {
                this[this.tableORG.FSSUNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFSSUACCNull() {
                return this.IsNull(this.tableORG.FSSUACCColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFSSUACCNull() {
                this[this.tableORG.FSSUACCColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFSSUMFONull() {
                return this.IsNull(this.tableORG.FSSUMFOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFSSUMFONull() {
                this[this.tableORG.FSSUMFOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFSSUBANKNAMENull() {
                return this.IsNull(this.tableORG.FSSUBANKNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFSSUBANKNAMENull() {
                this[this.tableORG.FSSUBANKNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFSSUNAMENull() {
                return this.IsNull(this.tableORG.FSSUNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFSSUNAMENull() {
                this[this.tableORG.FSSUNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXCISENUMNull() {
                return this.IsNull(this.tableORG.EXCISENUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXCISENUMNull() {
                this[this.tableORG.EXCISENUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEXCISENAMENull() {
                return this.IsNull(this.tableORG.EXCISENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEXCISENAMENull() {
                this[this.tableORG.EXCISENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEADLASTNAMENull() {
                return this.IsNull(this.tableORG.LEADLASTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEADLASTNAMENull() {
                this[this.tableORG.LEADLASTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEADNAMENull() {
                return this.IsNull(this.tableORG.LEADNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEADNAMENull() {
                this[this.tableORG.LEADNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEADPATRONYMNull() {
                return this.IsNull(this.tableORG.LEADPATRONYMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEADPATRONYMNull() {
                this[this.tableORG.LEADPATRONYMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHIEFACCLASTNAMENull() {
                return this.IsNull(this.tableORG.CHIEFACCLASTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHIEFACCLASTNAMENull() {
                this[this.tableORG.CHIEFACCLASTNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHIEFACCNAMENull() {
                return this.IsNull(this.tableORG.CHIEFACCNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHIEFACCNAMENull() {
                this[this.tableORG.CHIEFACCNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHIEFACCPATRONYMNull() {
                return this.IsNull(this.tableORG.CHIEFACCPATRONYMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHIEFACCPATRONYMNull() {
                this[this.tableORG.CHIEFACCPATRONYMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRROSIGNERCHECKNull() {
                return this.IsNull(this.tableORG.RROSIGNERCHECKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRROSIGNERCHECKNull() {
                this[this.tableORG.RROSIGNERCHECKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsPRINTNAMEPARTNERNull() {
                return this.IsNull(this.tableORG.PRINTNAMEPARTNERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetPRINTNAMEPARTNERNull() {
                this[this.tableORG.PRINTNAMEPARTNERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISRATEVATNull() {
                return this.IsNull(this.tableORG.ISRATEVATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISRATEVATNull() {
                this[this.tableORG.ISRATEVATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsISRATEEXCISENull() {
                return this.IsNull(this.tableORG.ISRATEEXCISEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetISRATEEXCISENull() {
                this[this.tableORG.ISRATEEXCISEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRATEVATNull() {
                return this.IsNull(this.tableORG.RATEVATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRATEVATNull() {
                this[this.tableORG.RATEVATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsRATEEXCISENull() {
                return this.IsNull(this.tableORG.RATEEXCISEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetRATEEXCISENull() {
                this[this.tableORG.RATEEXCISEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLEINull() {
                return this.IsNull(this.tableORG.LEIColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLEINull() {
                this[this.tableORG.LEIColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIMGCOMPLOGONull() {
                return this.IsNull(this.tableORG.IMGCOMPLOGOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIMGCOMPLOGONull() {
                this[this.tableORG.IMGCOMPLOGOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIMGCOMPLOGOBASE64Null() {
                return this.IsNull(this.tableORG.IMGCOMPLOGOBASE64Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIMGCOMPLOGOBASE64Null() {
                this[this.tableORG.IMGCOMPLOGOBASE64Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKSNull() {
                return this.IsNull(this.tableORG.KSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKSNull() {
                this[this.tableORG.KSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACTSONBASISNull() {
                return this.IsNull(this.tableORG.ACTSONBASISColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACTSONBASISNull() {
                this[this.tableORG.ACTSONBASISColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKATOTTGNull() {
                return this.IsNull(this.tableORG.KATOTTGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKATOTTGNull() {
                this[this.tableORG.KATOTTGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsKATOTTGNAMENull() {
                return this.IsNull(this.tableORG.KATOTTGNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetKATOTTGNAMENull() {
                this[this.tableORG.KATOTTGNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOZNKODIFNull() {
                return this.IsNull(this.tableORG.OZNKODIFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOZNKODIFNull() {
                this[this.tableORG.OZNKODIFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsOZNKOATNull() {
                return this.IsNull(this.tableORG.OZNKOATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetOZNKOATNull() {
                this[this.tableORG.OZNKOATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsUSEUSERIMAGESNull() {
                return this.IsNull(this.tableORG.USEUSERIMAGESColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetUSEUSERIMAGESNull() {
                this[this.tableORG.USEUSERIMAGESColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ORGNPFRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableORGNPF.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableORGNPF.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tableORGNPF.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tableORGNPF.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENPFNull() {
                return this.IsNull(this.tableORGNPF.NAMENPFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENPFNull() {
                this[this.tableORGNPF.NAMENPFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEDRPOUNPFNull() {
                return this.IsNull(this.tableORGNPF.EDRPOUNPFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEDRPOUNPFNull() {
                this[this.tableORGNPF.EDRPOUNPFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADRNPFNull() {
                return this.IsNull(this.tableORGNPF.ADRNPFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADRNPFNull() {
                this[this.tableORGNPF.ADRNPFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTELCODENPFNull() {
                return this.IsNull(this.tableORGNPF.TELCODENPFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTELCODENPFNull() {
                this[this.tableORGNPF.TELCODENPFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTELNUMNPFNull() {
                return this.IsNull(this.tableORGNPF.TELNUMNPFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTELNUMNPFNull() {
                this[this.tableORGNPF.TELNUMNPFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFAXNPFNull() {
                return this.IsNull(this.tableORGNPF.FAXNPFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFAXNPFNull() {
                this[this.tableORGNPF.FAXNPFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEMAILNPFNull() {
                return this.IsNull(this.tableORGNPF.EMAILNPFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEMAILNPFNull() {
                this[this.tableORGNPF.EMAILNPFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsWEBSITENPFNull() {
                return this.IsNull(this.tableORGNPF.WEBSITENPFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetWEBSITENPFNull() {
                this[this.tableORGNPF.WEBSITENPFColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ORGADRRow : global::System.Data.DataRow {

            private ORGADRDataTable tableORGADR;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGADRRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableORGADR = ((ORGADRDataTable)(this.Table));
            }

            public string APARTNUM {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.APARTNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APARTNUM\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.APARTNUMColumn] = value;
                }
            }

            public int APARTTYPE {
                get {
                    try {
                        return ((int)(this[this.tableORGADR.APARTTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APARTTYPE\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.APARTTYPEColumn] = value;
                }
            }

            public string APARTTYPENAME {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.APARTTYPENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'APARTTYPENAME\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.APARTTYPENAMEColumn] = value;
                }
            }

            public string BUILDLETTER {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.BUILDLETTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BUILDLETTER\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.BUILDLETTERColumn] = value;
                }
            }

            public string BUILDNUM {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.BUILDNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BUILDNUM\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.BUILDNUMColumn] = value;
                }
            }

            public string CITYTYPE {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.CITYTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CITYTYPE\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.CITYTYPEColumn] = value;
                }
            }

            public string CITYTYPENAME {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.CITYTYPENAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CITYTYPENAME\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.CITYTYPENAMEColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableORGADR.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.CODEColumn] = value;
                }
            }

            public string CORPSNUM {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.CORPSNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CORPSNUM\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.CORPSNUMColumn] = value;
                }
            }

            public double COUNTRY {
                get {
                    try {
                        return ((double)(this[this.tableORGADR.COUNTRYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COUNTRY\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.COUNTRYColumn] = value;
                }
            }

            public string COUNTRYNAME {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.COUNTRYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'COUNTRYNAME\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.COUNTRYNAMEColumn] = value;
                }
            }

            public string EMAIL {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.EMAILColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EMAIL\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.EMAILColumn] = value;
                }
            }

            public string FULLORGADR {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.FULLORGADRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FULLORGADR\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.FULLORGADRColumn] = value;
                }
            }

            public int JUR {
                get {
                    try {
                        return ((int)(this[this.tableORGADR.JURColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'JUR\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.JURColumn] = value;
                }
            }

            public string LOCALITYNAME {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.LOCALITYNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LOCALITYNAME\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.LOCALITYNAMEColumn] = value;
                }
            }

            public double LOCALITY {
                get {
                    try {
                        return ((double)(this[this.tableORGADR.LOCALITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'LOCALITY\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.LOCALITYColumn] = value;
                }
            }

            public string REGIONNAME {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.REGIONNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGIONNAME\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.REGIONNAMEColumn] = value;
                }
            }

            public double REGION {
                get {
                    try {
                        return ((double)(this[this.tableORGADR.REGIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGION\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.REGIONColumn] = value;
                }
            }

            public string STREETCATNAME {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.STREETCATNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREETCATNAME\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.STREETCATNAMEColumn] = value;
                }
            }

            public string STREETNAME {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.STREETNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREETNAME\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.STREETNAMEColumn] = value;
                }
            }

            public string ZIP {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.ZIPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ZIP\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.ZIPColumn] = value;
                }
            }

            public long ORG {
                get {
                    try {
                        return ((long)(this[this.tableORGADR.ORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORG\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.ORGColumn] = value;
                }
            }

            public string REGIONNUM {
                get {
                    try {
                        return ((string)(this[this.tableORGADR.REGIONNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'REGIONNUM\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.REGIONNUMColumn] = value;
                }
            }

            public double STREET {
                get {
                    try {
                        return ((double)(this[this.tableORGADR.STREETColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREET\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.STREETColumn] = value;
                }
            }

            public double STREETCAT {
                get {
                    try {
                        return ((double)(this[this.tableORGADR.STREETCATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'STREETCAT\' в таблице \'ORGADR\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADR.STREETCATColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPARTNUMNull() {
                return this.IsNull(this.tableORGADR.APARTNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPARTNUMNull() {
                this[this.tableORGADR.APARTNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPARTTYPENull() {
                return this.IsNull(this.tableORGADR.APARTTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPARTTYPENull() {
                this[this.tableORGADR.APARTTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsAPARTTYPENAMENull() {
                return this.IsNull(this.tableORGADR.APARTTYPENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetAPARTTYPENAMENull() {
                this[this.tableORGADR.APARTTYPENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBUILDLETTERNull() {
                return this.IsNull(this.tableORGADR.BUILDLETTERColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBUILDLETTERNull() {
                this[this.tableORGADR.BUILDLETTERColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBUILDNUMNull() {
                return this.IsNull(this.tableORGADR.BUILDNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBUILDNUMNull() {
                this[this.tableORGADR.BUILDNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCITYTYPENull() {
                return this.IsNull(this.tableORGADR.CITYTYPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCITYTYPENull() {
                this[this.tableORGADR.CITYTYPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCITYTYPENAMENull() {
                return this.IsNull(this.tableORGADR.CITYTYPENAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCITYTYPENAMENull() {
                this[this.tableORGADR.CITYTYPENAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableORGADR.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableORGADR.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCORPSNUMNull() {
                return this.IsNull(this.tableORGADR.CORPSNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCORPSNUMNull() {
                this[this.tableORGADR.CORPSNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOUNTRYNull() {
                return this.IsNull(this.tableORGADR.COUNTRYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOUNTRYNull() {
                this[this.tableORGADR.COUNTRYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCOUNTRYNAMENull() {
                return this.IsNull(this.tableORGADR.COUNTRYNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCOUNTRYNAMENull() {
                this[this.tableORGADR.COUNTRYNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEMAILNull() {
                return this.IsNull(this.tableORGADR.EMAILColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEMAILNull() {
                this[this.tableORGADR.EMAILColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFULLORGADRNull() {
                return this.IsNull(this.tableORGADR.FULLORGADRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFULLORGADRNull() {
                this[this.tableORGADR.FULLORGADRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsJURNull() {
                return this.IsNull(this.tableORGADR.JURColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetJURNull() {
                this[this.tableORGADR.JURColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLOCALITYNAMENull() {
                return this.IsNull(this.tableORGADR.LOCALITYNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLOCALITYNAMENull() {
                this[this.tableORGADR.LOCALITYNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLOCALITYNull() {
                return this.IsNull(this.tableORGADR.LOCALITYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLOCALITYNull() {
                this[this.tableORGADR.LOCALITYColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGIONNAMENull() {
                return this.IsNull(this.tableORGADR.REGIONNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGIONNAMENull() {
                this[this.tableORGADR.REGIONNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGIONNull() {
                return this.IsNull(this.tableORGADR.REGIONColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGIONNull() {
                this[this.tableORGADR.REGIONColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTREETCATNAMENull() {
                return this.IsNull(this.tableORGADR.STREETCATNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTREETCATNAMENull() {
                this[this.tableORGADR.STREETCATNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTREETNAMENull() {
                return this.IsNull(this.tableORGADR.STREETNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTREETNAMENull() {
                this[this.tableORGADR.STREETNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsZIPNull() {
                return this.IsNull(this.tableORGADR.ZIPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetZIPNull() {
                this[this.tableORGADR.ZIPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsORGNull() {
                return this.IsNull(this.tableORGADR.ORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetORGNull() {
                this[this.tableORGADR.ORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsREGIONNUMNull() {
                return this.IsNull(this.tableORGADR.REGIONNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetREGIONNUMNull() {
                this[this.tableORGADR.REGIONNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTREETNull() {
                return this.IsNull(this.tableORGADR.STREETColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTREETNull() {
                this[this.tableORGADR.STREETColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSTREETCATNull() {
                return this.IsNull(this.tableORGADR.STREETCATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSTREETCATNull() {
                this[this.tableORGADR.STREETCATColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ORGADRFNDRow : global::System.Data.DataRow {

            private ORGADRFNDDataTable tableORGADRFND;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGADRFNDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableORGADRFND = ((ORGADRFNDDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ORGADRTELRow : global::System.Data.DataRow {

            private ORGADRTELDataTable tableORGADRTEL;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGADRTELRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableORGADRTEL = ((ORGADRTELDataTable)(this.Table));
            }

            public int ORGADR {
                get {
                    try {
                        return ((int)(this[this.tableORGADRTEL.ORGADRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORGADR\' в таблице \'ORGADRTEL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADRTEL.ORGADRColumn] = value;
                }
            }

            public long CITYCODE {
                get {
                    try {
                        return ((long)(this[this.tableORGADRTEL.CITYCODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CITYCODE\' в таблице \'ORGADRTEL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADRTEL.CITYCODEColumn] = value;
                }
            }

            public string FAX {
                get {
                    try {
                        return ((string)(this[this.tableORGADRTEL.FAXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'FAX\' в таблице \'ORGADRTEL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADRTEL.FAXColumn] = value;
                }
            }

            public string TELNUM {
                get {
                    try {
                        return ((string)(this[this.tableORGADRTEL.TELNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'TELNUM\' в таблице \'ORGADRTEL\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGADRTEL.TELNUMColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsORGADRNull() {
                return this.IsNull(this.tableORGADRTEL.ORGADRColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetORGADRNull() {
                this[this.tableORGADRTEL.ORGADRColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCITYCODENull() {
                return this.IsNull(this.tableORGADRTEL.CITYCODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCITYCODENull() {
                this[this.tableORGADRTEL.CITYCODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsFAXNull() {
                return this.IsNull(this.tableORGADRTEL.FAXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetFAXNull() {
                this[this.tableORGADRTEL.FAXColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTELNUMNull() {
                return this.IsNull(this.tableORGADRTEL.TELNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTELNUMNull() {
                this[this.tableORGADRTEL.TELNUMColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ORGADRTELFNDRow : global::System.Data.DataRow {

            private ORGADRTELFNDDataTable tableORGADRTELFND;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGADRTELFNDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableORGADRTELFND = ((ORGADRTELFNDDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ORGBNKRow : global::System.Data.DataRow {

            private ORGBNKDataTable tableORGBNK;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGBNKRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableORGBNK = ((ORGBNKDataTable)(this.Table));
            }

            public int MAIN {
                get {
                    try {
                        return ((int)(this[this.tableORGBNK.MAINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'MAIN\' в таблице \'ORGBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGBNK.MAINColumn] = value;
                }
            }

            public string ACCNUM {
                get {
                    try {
                        return ((string)(this[this.tableORGBNK.ACCNUMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ACCNUM\' в таблице \'ORGBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGBNK.ACCNUMColumn] = value;
                }
            }

            public string BANK {
                get {
                    try {
                        return ((string)(this[this.tableORGBNK.BANKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANK\' в таблице \'ORGBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGBNK.BANKColumn] = value;
                }
            }

            public string BANKNAME {
                get {
                    try {
                        return ((string)(this[this.tableORGBNK.BANKNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'BANKNAME\' в таблице \'ORGBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGBNK.BANKNAMEColumn] = value;
                }
            }

            public int CODE {
                get {
                    try {
                        return ((int)(this[this.tableORGBNK.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'ORGBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGBNK.CODEColumn] = value;
                }
            }

            public long ORG {
                get {
                    try {
                        return ((long)(this[this.tableORGBNK.ORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORG\' в таблице \'ORGBNK\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGBNK.ORGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsMAINNull() {
                return this.IsNull(this.tableORGBNK.MAINColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetMAINNull() {
                this[this.tableORGBNK.MAINColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsACCNUMNull() {
                return this.IsNull(this.tableORGBNK.ACCNUMColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetACCNUMNull() {
                this[this.tableORGBNK.ACCNUMColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBANKNull() {
                return this.IsNull(this.tableORGBNK.BANKColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBANKNull() {
                this[this.tableORGBNK.BANKColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsBANKNAMENull() {
                return this.IsNull(this.tableORGBNK.BANKNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetBANKNAMENull() {
                this[this.tableORGBNK.BANKNAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableORGBNK.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableORGBNK.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsORGNull() {
                return this.IsNull(this.tableORGBNK.ORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetORGNull() {
                this[this.tableORGBNK.ORGColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ORGFNDRow : global::System.Data.DataRow {

            private ORGFNDDataTable tableORGFND;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGFNDRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableORGFND = ((ORGFNDDataTable)(this.Table));
            }

            public long ORG {
                get {
                    try {
                        return ((long)(this[this.tableORGFND.ORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ORG\' в таблице \'ORGFND\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableORGFND.ORGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsORGNull() {
                return this.IsNull(this.tableORGFND.ORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetORGNull() {
                this[this.tableORGFND.ORGColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ORGHISTORYRow : global::System.Data.DataRow {

            private ORGHISTORYDataTable tableORGHISTORY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal ORGHISTORYRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableORGHISTORY = ((ORGHISTORYDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OrgShortListRow : global::System.Data.DataRow {

            private OrgShortListDataTable tableOrgShortList;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal OrgShortListRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tableOrgShortList = ((OrgShortListDataTable)(this.Table));
            }

            public int CHILDCOUNT {
                get {
                    try {
                        return ((int)(this[this.tableOrgShortList.CHILDCOUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CHILDCOUNT\' в таблице \'OrgShortList\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrgShortList.CHILDCOUNTColumn] = value;
                }
            }

            public long CODE {
                get {
                    try {
                        return ((long)(this[this.tableOrgShortList.CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'CODE\' в таблице \'OrgShortList\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrgShortList.CODEColumn] = value;
                }
            }

            public string DEPT {
                get {
                    try {
                        return ((string)(this[this.tableOrgShortList.DEPTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'DEPT\' в таблице \'OrgShortList\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrgShortList.DEPTColumn] = value;
                }
            }

            public string EDRPOU {
                get {
                    try {
                        return ((string)(this[this.tableOrgShortList.EDRPOUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'EDRPOU\' в таблице \'OrgShortList\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrgShortList.EDRPOUColumn] = value;
                }
            }

            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableOrgShortList.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'NAME\' в таблице \'OrgShortList\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrgShortList.NAMEColumn] = value;
                }
            }

            public string SHORTNAME {
                get {
                    try {
                        return ((string)(this[this.tableOrgShortList.SHORTNAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SHORTNAME\' в таблице \'OrgShortList\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrgShortList.SHORTNAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCHILDCOUNTNull() {
                return this.IsNull(this.tableOrgShortList.CHILDCOUNTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCHILDCOUNTNull() {
                this[this.tableOrgShortList.CHILDCOUNTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsCODENull() {
                return this.IsNull(this.tableOrgShortList.CODEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetCODENull() {
                this[this.tableOrgShortList.CODEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsDEPTNull() {
                return this.IsNull(this.tableOrgShortList.DEPTColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetDEPTNull() {
                this[this.tableOrgShortList.DEPTColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsEDRPOUNull() {
                return this.IsNull(this.tableOrgShortList.EDRPOUColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetEDRPOUNull() {
                this[this.tableOrgShortList.EDRPOUColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNAMENull() {
                return this.IsNull(this.tableOrgShortList.NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNAMENull() {
                this[this.tableOrgShortList.NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSHORTNAMENull() {
                return this.IsNull(this.tableOrgShortList.SHORTNAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSHORTNAMENull() {
                this[this.tableOrgShortList.SHORTNAMEColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PDFEXPORTPARAMSRow : global::System.Data.DataRow {

            private PDFEXPORTPARAMSDataTable tablePDFEXPORTPARAMS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal PDFEXPORTPARAMSRow(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
                this.tablePDFEXPORTPARAMS = ((PDFEXPORTPARAMSDataTable)(this.Table));
            }

            public short ADDPARTNID {
                get {
                    try {
                        return ((short)(this[this.tablePDFEXPORTPARAMS.ADDPARTNIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADDPARTNID\' в таблице \'PDFEXPORTPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePDFEXPORTPARAMS.ADDPARTNIDColumn] = value;
                }
            }

            public short ADDSELLERINN {
                get {
                    try {
                        return ((short)(this[this.tablePDFEXPORTPARAMS.ADDSELLERINNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ADDSELLERINN\' в таблице \'PDFEXPORTPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePDFEXPORTPARAMS.ADDSELLERINNColumn] = value;
                }
            }

            public short SPLITPARTNFOLDERS {
                get {
                    try {
                        return ((short)(this[this.tablePDFEXPORTPARAMS.SPLITPARTNFOLDERSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SPLITPARTNFOLDERS\' в таблице \'PDFEXPORTPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePDFEXPORTPARAMS.SPLITPARTNFOLDERSColumn] = value;
                }
            }

            public long IDORG {
                get {
                    try {
                        return ((long)(this[this.tablePDFEXPORTPARAMS.IDORGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'IDORG\' в таблице \'PDFEXPORTPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePDFEXPORTPARAMS.IDORGColumn] = value;
                }
            }

            public string SUBSYS {
                get {
                    try {
                        return ((string)(this[this.tablePDFEXPORTPARAMS.SUBSYSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'SUBSYS\' в таблице \'PDFEXPORTPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePDFEXPORTPARAMS.SUBSYSColumn] = value;
                }
            }

            public string ENABLED {
                get {
                    try {
                        return ((string)(this[this.tablePDFEXPORTPARAMS.ENABLEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("Значение для столбца \'ENABLED\' в таблице \'PDFEXPORTPARAMS\' равно DBNull.", e);
                    }
                }
                set {
                    this[this.tablePDFEXPORTPARAMS.ENABLEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADDPARTNIDNull() {
                return this.IsNull(this.tablePDFEXPORTPARAMS.ADDPARTNIDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADDPARTNIDNull() {
                this[this.tablePDFEXPORTPARAMS.ADDPARTNIDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsADDSELLERINNNull() {
                return this.IsNull(this.tablePDFEXPORTPARAMS.ADDSELLERINNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetADDSELLERINNNull() {
                this[this.tablePDFEXPORTPARAMS.ADDSELLERINNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSPLITPARTNFOLDERSNull() {
                return this.IsNull(this.tablePDFEXPORTPARAMS.SPLITPARTNFOLDERSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSPLITPARTNFOLDERSNull() {
                this[this.tablePDFEXPORTPARAMS.SPLITPARTNFOLDERSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsIDORGNull() {
                return this.IsNull(this.tablePDFEXPORTPARAMS.IDORGColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetIDORGNull() {
                this[this.tablePDFEXPORTPARAMS.IDORGColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsSUBSYSNull() {
                return this.IsNull(this.tablePDFEXPORTPARAMS.SUBSYSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetSUBSYSNull() {
                this[this.tablePDFEXPORTPARAMS.SUBSYSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsENABLEDNull() {
                return this.IsNull(this.tablePDFEXPORTPARAMS.ENABLEDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetENABLEDNull() {
                this[this.tablePDFEXPORTPARAMS.ENABLEDColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ORGRowChangeEvent : global::System.EventArgs {

            private ORGRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGRowChangeEvent(ORGRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ORGRow Row {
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
        public class HBLICENSERowChangeEvent : global::System.EventArgs {

            private HBLICENSERow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBLICENSERowChangeEvent(HBLICENSERow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBLICENSERow Row {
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
        public class HBLICCONRowChangeEvent : global::System.EventArgs {

            private HBLICCONRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public HBLICCONRowChangeEvent(HBLICCONRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HBLICCONRow Row {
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
        public class ABFOLDERSRowChangeEvent : global::System.EventArgs {

            private ABFOLDERSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ABFOLDERSRowChangeEvent(ABFOLDERSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ABFOLDERSRow Row {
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
        public class CheckedOrgSLRowChangeEvent : global::System.EventArgs {

            private CheckedOrgSLRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public CheckedOrgSLRowChangeEvent(CheckedOrgSLRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CheckedOrgSLRow Row {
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
        public class ORGNPFRowChangeEvent : global::System.EventArgs {

            private ORGNPFRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGNPFRowChangeEvent(ORGNPFRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ORGNPFRow Row {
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
        public class ORGADRRowChangeEvent : global::System.EventArgs {

            private ORGADRRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRRowChangeEvent(ORGADRRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ORGADRRow Row {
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
        public class ORGADRFNDRowChangeEvent : global::System.EventArgs {

            private ORGADRFNDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRFNDRowChangeEvent(ORGADRFNDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ORGADRFNDRow Row {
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
        public class ORGADRTELRowChangeEvent : global::System.EventArgs {

            private ORGADRTELRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRTELRowChangeEvent(ORGADRTELRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ORGADRTELRow Row {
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
        public class ORGADRTELFNDRowChangeEvent : global::System.EventArgs {

            private ORGADRTELFNDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGADRTELFNDRowChangeEvent(ORGADRTELFNDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ORGADRTELFNDRow Row {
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
        public class ORGBNKRowChangeEvent : global::System.EventArgs {

            private ORGBNKRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGBNKRowChangeEvent(ORGBNKRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ORGBNKRow Row {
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
        public class ORGFNDRowChangeEvent : global::System.EventArgs {

            private ORGFNDRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGFNDRowChangeEvent(ORGFNDRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ORGFNDRow Row {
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
        public class ORGHISTORYRowChangeEvent : global::System.EventArgs {

            private ORGHISTORYRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public ORGHISTORYRowChangeEvent(ORGHISTORYRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ORGHISTORYRow Row {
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
        public class OrgShortListRowChangeEvent : global::System.EventArgs {

            private OrgShortListRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public OrgShortListRowChangeEvent(OrgShortListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public OrgShortListRow Row {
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
        public class PDFEXPORTPARAMSRowChangeEvent : global::System.EventArgs {

            private PDFEXPORTPARAMSRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public PDFEXPORTPARAMSRowChangeEvent(PDFEXPORTPARAMSRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PDFEXPORTPARAMSRow Row {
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
#pragma warning restore 1591
