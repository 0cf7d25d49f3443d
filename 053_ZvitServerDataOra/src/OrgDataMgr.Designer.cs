namespace ZvitServerDataOra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Devart.Data;
    using Devart.Data.Oracle;
    using ZvitServerData;
    
    
    public partial class OrgDataMgr
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgDataMgr));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("OKONX", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OKONX", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDFOLDER", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDFOLDER", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NOTES", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NOTES", System.Data.DataRowVersion.Current, resources.GetObject("oracleUpdateCommand6.Parameters")));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("KVK", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KVK", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("KTVK", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KTVK", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DKUD", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DKUD", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADPOS", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADPOS", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCPOS", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCPOS", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GOVPART", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GOVPART", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("KVED", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KVED", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DEPT", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEPT", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TCDNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TCDNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DCZNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DCZNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CATPLATNUM", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CATPLATNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("OSONUM", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OSONUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUDEPT", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUDEPT", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUPILG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUPILG", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFURESP", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFURESP", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FSSNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FSSNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUOTVFIO", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUOTVFIO", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUOTVINN", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUOTVINN", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IMGPREDSTAMP", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IMGPREDSTAMP", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IMGDIRSIGN", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IMGDIRSIGN", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IMGBUHSIGN", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IMGBUHSIGN", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BROSPNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BROSPNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MULTISEND", Devart.Data.Oracle.OracleDbType.Char, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MULTISEND", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORG_TYPE_TELDANEX", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG_TYPE_TELDANEX", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PROF_RISK_PCT", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PROF_RISK_PCT", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PROF_RISK", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PROF_RISK", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MAINORGSEND", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAINORGSEND", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MAINORGMAIL", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAINORGMAIL", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MAINORGXCHGSERT", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAINORGXCHGSERT", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DEPTPDR", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEPTPDR", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHILDORGSEND", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHILDORGSEND", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BANKFINID", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BANKFINID", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("USESDOMAIL", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "USESDOMAIL", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("USESHORTCURRENCY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "USESHORTCURRENCY", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ISDEPT", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ISDEPT", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("HIGHERORGNAME", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "HIGHERORGNAME", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BANKFINTYPE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BANKFINTYPE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUOGU", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUOGU", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("RESIDENT", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "RESIDENT", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("VUPL_ZP1", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VUPL_ZP1", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("VUPL_ZP2", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VUPL_ZP2", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TAXINSPNUMFIN", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TAXINSPNUMFIN", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PRINTIMGSIGN", Devart.Data.Oracle.OracleDbType.Char, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PRINTIMGSIGN", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("INDFOP", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INDFOP", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORGMAIN", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORGMAIN", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MFOFSS", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MFOFSS", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACCFSS", Devart.Data.Oracle.OracleDbType.String, 200, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCFSS", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NNSIGNERCHECK", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NNSIGNERCHECK", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("AUTOEXPORTPDF", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AUTOEXPORTPDF", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PDFEXPPATH", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PDFEXPPATH", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PDFEXPORTINTERVAL", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PDFEXPORTINTERVAL", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IMGNNSTAMP", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IMGNNSTAMP", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BINARIZEIMG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BINARIZEIMG", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACCNUM_NDS", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCNUM_NDS", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGLIMITHIDE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGLIMITHIDE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CDOCCNTUSR", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CDOCCNTUSR", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("SINGLETAX_GRP", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SINGLETAX_GRP", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FSSTVPNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FSSTVPNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("USE_MAIN_NAME", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "USE_MAIN_NAME", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EXCISESPOILERHIDE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EXCISESPOILERHIDE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PROCPTAX", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PROCPTAX", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PRINTIMGSTAMP", Devart.Data.Oracle.OracleDbType.Char, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PRINTIMGSTAMP", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Original, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("RTFSIGNERCHECK", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "RTFSIGNERCHECK", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Owner = this;
            // 
            // daOrgBank
            // 
            this.daOrgBank.DeleteCommand = this.oracleDeleteCommand5;
            this.daOrgBank.FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daOrgBank.InsertCommand = this.oracleInsertCommand5;
            this.daOrgBank.SelectCommand = this.oracleSelectCommand2;
            this.daOrgBank.UpdateCommand = this.oracleUpdateCommand5;
            // 
            // oracleDeleteCommand5
            // 
            this.oracleDeleteCommand5.CommandText = "DELETE FROM orgbnk\n" +
    "WHERE CODE = :CODE";
            this.oracleDeleteCommand5.InitialLobFetchSize = 0;
            this.oracleDeleteCommand5.Name = "oracleDeleteCommand5";
            this.oracleDeleteCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Int32, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleDeleteCommand5.Owner = this;
            // 
            // oracleInsertCommand5
            // 
            this.oracleInsertCommand5.CommandText = "INSERT INTO ORGBNK ( \n" +
    "  ORG,\n" +
    "  MAIN,\n" +
    "  ACCTYPE,\n" +
    "  BANK,\n" +
    "  CURRENCY,\n" +
    "  ACCNUM)\n" +
    "VALUES(\n" +
    "  :ORG,  \n" +
    "  :MAIN,  \n" +
    "  :ACCTYPE,  \n" +
    "  :BANK,  \n" +
    "  :CURRENCY,\n" +
    "  :ACCNUM)\n" +
    "RETURNING CODE INTO :CODE";
            this.oracleInsertCommand5.InitialLobFetchSize = 0;
            this.oracleInsertCommand5.Name = "oracleInsertCommand5";
            this.oracleInsertCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MAIN", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAIN", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACCTYPE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCTYPE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BANK", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BANK", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CURRENCY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CURRENCY", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACCNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand5.Owner = this;
            // 
            // oracleSelectCommand2
            // 
            this.oracleSelectCommand2.CommandText = resources.GetString("oracleSelectCommand2.CommandText");
            this.oracleSelectCommand2.InitialLobFetchSize = 0;
            this.oracleSelectCommand2.Name = "oracleSelectCommand2";
            this.oracleSelectCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Int32, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG", System.Data.DataRowVersion.Current, null));
            this.oracleSelectCommand2.Owner = this;
            // 
            // oracleUpdateCommand5
            // 
            this.oracleUpdateCommand5.CommandText = "UPDATE orgbnk SET\n" +
    "  ORG = :ORG,\n" +
    "  MAIN = :MAIN,\n" +
    "  ACCTYPE = :ACCTYPE,\n" +
    "  BANK = :BANK,\n" +
    "  CURRENCY = :CURRENCY,\n" +
    "  ACCNUM = :ACCNUM\n" +
    "WHERE CODE = :CODE\n" +
    "";
            this.oracleUpdateCommand5.InitialLobFetchSize = 0;
            this.oracleUpdateCommand5.Name = "oracleUpdateCommand5";
            this.oracleUpdateCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MAIN", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAIN", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACCTYPE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCTYPE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BANK", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BANK", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CURRENCY", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CURRENCY", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACCNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand5.Owner = this;
            // 
            // daOrgAdr
            // 
            this.daOrgAdr.DeleteCommand = this.oracleDeleteCommand3;
            this.daOrgAdr.FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daOrgAdr.InsertCommand = this.oracleInsertCommand3;
            this.daOrgAdr.SelectCommand = this.oracleSelectCommand3;
            this.daOrgAdr.UpdateCommand = this.oracleUpdateCommand3;
            // 
            // oracleDeleteCommand3
            // 
            this.oracleDeleteCommand3.CommandText = "DELETE FROM orgadr \n" +
    "WHERE CODE = :CODE";
            this.oracleDeleteCommand3.InitialLobFetchSize = 0;
            this.oracleDeleteCommand3.Name = "oracleDeleteCommand3";
            this.oracleDeleteCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleDeleteCommand3.Owner = this;
            // 
            // oracleInsertCommand3
            // 
            this.oracleInsertCommand3.CommandText = resources.GetString("oracleInsertCommand3.CommandText");
            this.oracleInsertCommand3.InitialLobFetchSize = 0;
            this.oracleInsertCommand3.Name = "oracleInsertCommand3";
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("COUNTRY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "COUNTRY", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("JUR", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "JUR", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGION", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGION", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("AREA", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AREA", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LOCALITY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LOCALITY", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DISTRICT", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DISTRICT", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STREET", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREET", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STREETCAT", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREETCAT", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ZIP", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZIP", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BUILDNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BUILDNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BUILDLETTER", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BUILDLETTER", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CORPSNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CORPSNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("APARTNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "APARTNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EMAIL", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EMAIL", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("WWW", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WWW", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TRUNK", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TRUNK", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ADDADDR", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADDADDR", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("APARTTYPE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "APARTTYPE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CITYTYPE", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CITYTYPE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FULLORGADR", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FULLORGADR", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STREET_NAME", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREET_NAME", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand3.Owner = this;
            // 
            // oracleSelectCommand3
            // 
            this.oracleSelectCommand3.CommandText = resources.GetString("oracleSelectCommand3.CommandText");
            this.oracleSelectCommand3.InitialLobFetchSize = 0;
            this.oracleSelectCommand3.Name = "oracleSelectCommand3";
            this.oracleSelectCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.oracleSelectCommand3.Owner = this;
            // 
            // oracleUpdateCommand3
            // 
            this.oracleUpdateCommand3.CommandText = resources.GetString("oracleUpdateCommand3.CommandText");
            this.oracleUpdateCommand3.InitialLobFetchSize = 0;
            this.oracleUpdateCommand3.Name = "oracleUpdateCommand3";
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("COUNTRY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "COUNTRY", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("JUR", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "JUR", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGION", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGION", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("AREA", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AREA", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LOCALITY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LOCALITY", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DISTRICT", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DISTRICT", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STREET", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREET", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STREETCAT", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREETCAT", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ZIP", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZIP", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BUILDNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BUILDNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BUILDLETTER", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BUILDLETTER", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CORPSNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CORPSNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("APARTNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "APARTNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EMAIL", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EMAIL", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("WWW", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WWW", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TRUNK", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TRUNK", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ADDADDR", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADDADDR", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("APARTTYPE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "APARTTYPE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CITYTYPE", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CITYTYPE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FULLORGADR", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FULLORGADR", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STREET_NAME", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREET_NAME", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand3.Owner = this;
            // 
            // daOrgFnd
            // 
            this.daOrgFnd.DeleteCommand = this.oracleDeleteCommand4;
            this.daOrgFnd.FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daOrgFnd.InsertCommand = this.oracleInsertCommand4;
            this.daOrgFnd.SelectCommand = this.oracleSelectCommand4;
            this.daOrgFnd.UpdateCommand = this.oracleUpdateCommand4;
            // 
            // oracleDeleteCommand4
            // 
            this.oracleDeleteCommand4.CommandText = "DELETE FROM orgfnd\n" +
    "WHERE CODE = :CODE";
            this.oracleDeleteCommand4.InitialLobFetchSize = 0;
            this.oracleDeleteCommand4.Name = "oracleDeleteCommand4";
            this.oracleDeleteCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleDeleteCommand4.Owner = this;
            // 
            // oracleInsertCommand4
            // 
            this.oracleInsertCommand4.CommandText = "INSERT INTO orgfnd(\n" +
    "  ORG,\n" +
    "  TYPE,\n" +
    "  STATSUM,\n" +
    "  CURR,\n" +
    "  NAME,\n" +
    "  EDRPOU)\n" +
    "VALUES(\n" +
    "  :ORG,\n" +
    "  :TYPE,\n" +
    "  :STATSUM,\n" +
    "  :CURR,\n" +
    "  :NAME,\n" +
    "  :EDRPOU)\n" +
    "RETURNING CODE INTO :CODE";
            this.oracleInsertCommand4.InitialLobFetchSize = 0;
            this.oracleInsertCommand4.Name = "oracleInsertCommand4";
            this.oracleInsertCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TYPE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TYPE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STATSUM", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATSUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CURR", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CURR", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAME", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EDRPOU", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDRPOU", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand4.Owner = this;
            // 
            // oracleSelectCommand4
            // 
            this.oracleSelectCommand4.CommandText = "SELECT f.*, c.NAME as CURRNAME FROM orgfnd f \n" +
    "LEFT JOIN HBCURRENCY c ON c.NUM = f.CURR\n" +
    "WHERE ORG = :CODE";
            this.oracleSelectCommand4.InitialLobFetchSize = 0;
            this.oracleSelectCommand4.Name = "oracleSelectCommand4";
            this.oracleSelectCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG", System.Data.DataRowVersion.Current, null));
            this.oracleSelectCommand4.Owner = this;
            // 
            // oracleUpdateCommand4
            // 
            this.oracleUpdateCommand4.CommandText = "UPDATE orgfnd SET     \n" +
    "  ORG = :ORG,\n" +
    "  TYPE = :TYPE,\n" +
    "  STATSUM = :STATSUM,\n" +
    "  CURR = :CURR,\n" +
    "  NAME = :NAME,\n" +
    "  EDRPOU = :EDRPOU\n" +
    "WHERE CODE = :CODE";
            this.oracleUpdateCommand4.InitialLobFetchSize = 0;
            this.oracleUpdateCommand4.Name = "oracleUpdateCommand4";
            this.oracleUpdateCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TYPE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TYPE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STATSUM", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATSUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CURR", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CURR", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAME", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EDRPOU", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDRPOU", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand4.Owner = this;
            // 
            // daOrgTel
            // 
            this.daOrgTel.DeleteCommand = this.oracleDeleteCommand1;
            this.daOrgTel.FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daOrgTel.InsertCommand = this.oracleInsertCommand1;
            this.daOrgTel.SelectCommand = this.oracleSelectCommand5;
            this.daOrgTel.UpdateCommand = this.oracleUpdateCommand1;
            // 
            // oracleDeleteCommand1
            // 
            this.oracleDeleteCommand1.CommandText = "DELETE FROM orgadrtel\n" +
    "WHERE CODE = :CODE";
            this.oracleDeleteCommand1.InitialLobFetchSize = 0;
            this.oracleDeleteCommand1.Name = "oracleDeleteCommand1";
            this.oracleDeleteCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleDeleteCommand1.Owner = this;
            // 
            // oracleInsertCommand1
            // 
            this.oracleInsertCommand1.CommandText = "INSERT INTO orgadrtel(\"CODE\", \"ORGADR\", \"FAX\", \"TELNUM\", \"CITYCODE\")\n" +
    "VALUES(:CODE, :ORGADR, :FAX, :TELNUM, :CITYCODE)\n" +
    "RETURNING CODE INTO :CODE";
            this.oracleInsertCommand1.InitialLobFetchSize = 0;
            this.oracleInsertCommand1.Name = "oracleInsertCommand1";
            this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.InputOutput, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORGADR", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORGADR", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FAX", Devart.Data.Oracle.OracleDbType.Char, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FAX", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TELNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TELNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CITYCODE", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CITYCODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand1.Owner = this;
            // 
            // oracleSelectCommand5
            // 
            this.oracleSelectCommand5.CommandText = "SELECT * FROM orgadrtel WHERE ORGADR IN (\n" +
    " SELECT CODE FROM ORGADR \n" +
    "   WHERE ORG = :CODE)\n" +
    "";
            this.oracleSelectCommand5.InitialLobFetchSize = 0;
            this.oracleSelectCommand5.Name = "oracleSelectCommand5";
            this.oracleSelectCommand5.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.oracleSelectCommand5.Owner = this;
            // 
            // oracleUpdateCommand1
            // 
            this.oracleUpdateCommand1.CommandText = "UPDATE orgadrtel SET \"FAX\" = :FAX, \"TELNUM\" = :TELNUM, \"CITYCODE\"=:CITYCODE\n" +
    "WHERE \"CODE\" = :CODE";
            this.oracleUpdateCommand1.InitialLobFetchSize = 0;
            this.oracleUpdateCommand1.Name = "oracleUpdateCommand1";
            this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FAX", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FAX", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TELNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TELNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CITYCODE", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CITYCODE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand1.Owner = this;
            // 
            // daOrgAdrFnd
            // 
            this.daOrgAdrFnd.DeleteCommand = this.oracleDeleteCommand2;
            this.daOrgAdrFnd.FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daOrgAdrFnd.InsertCommand = this.oracleInsertCommand2;
            this.daOrgAdrFnd.SelectCommand = this.oracleSelectCommand6;
            this.daOrgAdrFnd.UpdateCommand = this.oracleUpdateCommand2;
            // 
            // oracleDeleteCommand2
            // 
            this.oracleDeleteCommand2.CommandText = "DELETE FROM orgadr \n" +
    "WHERE CODE = :CODE";
            this.oracleDeleteCommand2.InitialLobFetchSize = 0;
            this.oracleDeleteCommand2.Name = "oracleDeleteCommand2";
            this.oracleDeleteCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleDeleteCommand2.Owner = this;
            // 
            // oracleInsertCommand2
            // 
            this.oracleInsertCommand2.CommandText = resources.GetString("oracleInsertCommand2.CommandText");
            this.oracleInsertCommand2.InitialLobFetchSize = 0;
            this.oracleInsertCommand2.Name = "oracleInsertCommand2";
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORGFND", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORGFND", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("COUNTRY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "COUNTRY", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("JUR", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "JUR", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGION", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGION", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("AREA", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AREA", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LOCALITY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LOCALITY", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DISTRICT", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DISTRICT", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STREET", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREET", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STREETCAT", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREETCAT", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ZIP", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZIP", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand2.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BUILDNUM", Devart.Data.Oracle.OracleDbType.String, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BUILDNUM", System.Data.DataRowVersion.Current, null));
        }
    }
}
