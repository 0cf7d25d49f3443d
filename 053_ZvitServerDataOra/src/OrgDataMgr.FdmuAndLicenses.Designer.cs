using System.ComponentModel;
using System.Data;
using Devart.Data.Oracle;
using ZvitServerData;

namespace ZvitServerDataOra
{
    public partial class OrgDataMgr : DisposeBaseControl, IOrgData
    {
        #region Component  Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OrgDataMgr));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("BUILDLETTER", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BUILDLETTER", DataRowVersion.Current, null));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("CORPSNUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CORPSNUM", DataRowVersion.Current, null));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("APARTNUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "APARTNUM", DataRowVersion.Current, null));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("EMAIL", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EMAIL", DataRowVersion.Current, null));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("WWW", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WWW", DataRowVersion.Current, null));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("TRUNK", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TRUNK", DataRowVersion.Current, null));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("ADDADDR", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADDADDR", DataRowVersion.Current, null));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("APARTTYPE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "APARTTYPE", DataRowVersion.Current, null));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("CITYTYPE", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CITYTYPE", DataRowVersion.Current, null));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("FULLORGADR", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FULLORGADR", DataRowVersion.Current, null));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("STREET_NAME", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREET_NAME", DataRowVersion.Current, null));
            oracleInsertCommand2.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleInsertCommand2.Owner = this;
            this.oracleSelectCommand6.CommandText = resources.GetString("oracleSelectCommand6.CommandText");
            this.oracleSelectCommand6.InitialLobFetchSize = 0;
            this.oracleSelectCommand6.Name = "oracleSelectCommand6";
            this.oracleSelectCommand6.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORGADR", DataRowVersion.Current, null));
            this.oracleSelectCommand6.Owner = this;
            this.oracleUpdateCommand2.CommandText = resources.GetString("oracleUpdateCommand2.CommandText");
            this.oracleUpdateCommand2.InitialLobFetchSize = 0;
            this.oracleUpdateCommand2.Name = "oracleUpdateCommand2";
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("ORGFND", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORGFND", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("COUNTRY", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "COUNTRY", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("JUR", OracleDbType.NVarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "JUR", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("REGION", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGION", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("AREA", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AREA", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("LOCALITY", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LOCALITY", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("DISTRICT", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DISTRICT", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("STREET", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREET", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("STREETCAT", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREETCAT", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("ZIP", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZIP", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("BUILDNUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BUILDNUM", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("BUILDLETTER", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BUILDLETTER", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("CORPSNUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CORPSNUM", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("APARTNUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "APARTNUM", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("EMAIL", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EMAIL", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("WWW", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WWW", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("TRUNK", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TRUNK", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("ADDADDR", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADDADDR", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("APARTTYPE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "APARTTYPE", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("CITYTYPE", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CITYTYPE", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("FULLORGADR", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FULLORGADR", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("STREET_NAME", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREET_NAME", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleUpdateCommand2.Owner = this;
            // 
            // daOrgTelFnd
            // 
            this.daOrgTelFnd.DeleteCommand = this.oracleDeleteCommand7;
            this.daOrgTelFnd.FillLoadOption = LoadOption.PreserveChanges;
            this.daOrgTelFnd.InsertCommand = this.oracleInsertCommand7;
            this.daOrgTelFnd.SelectCommand = this.oracleSelectCommand7;
            this.daOrgTelFnd.UpdateCommand = this.oracleUpdateCommand7;
            // 
            // oracleDeleteCommand7
            // 
            this.oracleDeleteCommand7.CommandText = "DELETE FROM orgadrtel\nWHERE CODE = :CODE\n";
            this.oracleDeleteCommand7.InitialLobFetchSize = 0;
            this.oracleDeleteCommand7.Name = "oracleDeleteCommand7";
            this.oracleDeleteCommand7.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleDeleteCommand7.Owner = this;
            // 
            // oracleInsertCommand7
            // 
            this.oracleInsertCommand7.CommandText = "INSERT INTO orgadrtel(\"ORGADR\", \"FAX\", \"TELNUM\", \"CITYCODE\")\nVALUES(:ORGADR, :FAX, :TELNUM, :CITYCODE)\nRETURNING CODE INTO :CODE\n";
            this.oracleInsertCommand7.InitialLobFetchSize = 0;
            this.oracleInsertCommand7.Name = "oracleInsertCommand7";
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("ORGADR", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORGADR", DataRowVersion.Current, null));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("FAX", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FAX", DataRowVersion.Current, null));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("TELNUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TELNUM", DataRowVersion.Current, null));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("CITYCODE", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CITYCODE", DataRowVersion.Current, null));
            this.oracleInsertCommand7.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleInsertCommand7.Owner = this;
            // 
            // oracleSelectCommand7
            // 
            this.oracleSelectCommand7.CommandText = "SELECT * FROM orgadrtel WHERE ORGADR IN (\n SELECT CODE FROM ORGADR \n   WHERE ORGFND IN (SELECT CODE FROM orgfnd WHERE ORG = :CODE))\n";
            this.oracleSelectCommand7.InitialLobFetchSize = 0;
            this.oracleSelectCommand7.Name = "oracleSelectCommand7";
            this.oracleSelectCommand7.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", DataRowVersion.Current, null));
            this.oracleSelectCommand7.Owner = this;
            // 
            // oracleUpdateCommand7
            // 
            this.oracleUpdateCommand7.CommandText = "UPDATE orgadrtel SET \"FAX\" = :FAX, \"TELNUM\" = :TELNUM, \"CITYCODE\"=:CITYCODE\nWHERE \"CODE\" = :CODE";
            this.oracleUpdateCommand7.InitialLobFetchSize = 0;
            this.oracleUpdateCommand7.Name = "oracleUpdateCommand7";
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("FAX", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FAX", DataRowVersion.Current, null));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("TELNUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TELNUM", DataRowVersion.Current, null));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("CITYCODE", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CITYCODE", DataRowVersion.Current, null));
            this.oracleUpdateCommand7.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleUpdateCommand7.Owner = this;
            // 
            // cmdGetOrgInfo
            // 
            this.cmdGetOrgInfo.CommandText = "select * from org where CODE =:pCode OR EDRPOU=:pEDRPOU";
            this.cmdGetOrgInfo.InitialLobFetchSize = 0;
            this.cmdGetOrgInfo.Name = "cmdGetOrgInfo";
            this.cmdGetOrgInfo.Parameters.Add(new OracleParameter("pCOde", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", DataRowVersion.Current, null));
            this.cmdGetOrgInfo.Parameters.Add(new OracleParameter("pEDRPOU", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", DataRowVersion.Current, null));
            this.cmdGetOrgInfo.Owner = this;
            // 
            // daHBLicense
            // 
            this.daHBLicense.DeleteCommand = this.oracleDeleteCommand8;
            this.daHBLicense.InsertCommand = this.oracleInsertCommand8;
            this.daHBLicense.SelectCommand = this.oracleSelectCommand8;
            this.daHBLicense.UpdateCommand = this.oracleUpdateCommand8;
            // 
            // oracleDeleteCommand8
            // 
            this.oracleDeleteCommand8.CommandText = "DELETE FROM HBLICENSE WHERE CODE = :CODE";
            this.oracleDeleteCommand8.InitialLobFetchSize = 0;
            this.oracleDeleteCommand8.Name = "oracleDeleteCommand8";
            this.oracleDeleteCommand8.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleDeleteCommand8.Owner = this;
            // 
            // oracleInsertCommand8
            // 
            this.oracleInsertCommand8.CommandText = "INSERT INTO HBLICENSE (IDORG, NUM, DATEBEG, DATEEND)\nVALUES (:IDORG, :NUM, :DATEBEG, :DATEEND)\nRETURNING CODE INTO :CODE ";
            this.oracleInsertCommand8.InitialLobFetchSize = 0;
            this.oracleInsertCommand8.Name = "oracleInsertCommand8";
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("IDORG", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", DataRowVersion.Current, null));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("NUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUM", DataRowVersion.Current, null));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("DATEBEG", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEBEG", DataRowVersion.Current, null));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("DATEEND", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEEND", DataRowVersion.Current, null));
            this.oracleInsertCommand8.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleInsertCommand8.Owner = this;
            // 
            // oracleSelectCommand8
            // 
            this.oracleSelectCommand8.CommandText = "SELECT CODE, IDORG, NUM, DATEBEG, DATEEND FROM HBLICENSE \nWHERE IDORG = :IDORG";
            this.oracleSelectCommand8.InitialLobFetchSize = 0;
            this.oracleSelectCommand8.Name = "oracleSelectCommand8";
            this.oracleSelectCommand8.Parameters.Add(new OracleParameter("IDORG", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", DataRowVersion.Current, null));
            this.oracleSelectCommand8.Owner = this;
            // 
            // oracleUpdateCommand8
            // 
            this.oracleUpdateCommand8.CommandText = "UPDATE HBLICENSE SET  \nIDORG = :IDORG,\nNUM = :NUM,\nDATEBEG = :DATEBEG,\nDATEEND = :DATEEND\nWHERE CODE = :CODE";
            this.oracleUpdateCommand8.InitialLobFetchSize = 0;
            this.oracleUpdateCommand8.Name = "oracleUpdateCommand8";
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("IDORG", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", DataRowVersion.Current, null));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("NUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUM", DataRowVersion.Current, null));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("DATEBEG", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEBEG", DataRowVersion.Current, null));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("DATEEND", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEEND", DataRowVersion.Current, null));
            this.oracleUpdateCommand8.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleUpdateCommand8.Owner = this;
            // 
            // daHBLICCON
            // 
            this.daHBLICCON.DeleteCommand = this.oracleDeleteCommand9;
            this.daHBLICCON.InsertCommand = this.oracleInsertCommand9;
            this.daHBLICCON.SelectCommand = this.oracleSelectCommand9;
            this.daHBLICCON.UpdateCommand = this.oracleUpdateCommand9;
            // 
            // oracleDeleteCommand9
            // 
            this.oracleDeleteCommand9.CommandText = "DELETE FROM HBLICCON WHERE CODE = :CODE ";
            this.oracleDeleteCommand9.InitialLobFetchSize = 0;
            this.oracleDeleteCommand9.Name = "oracleDeleteCommand9";
            this.oracleDeleteCommand9.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleDeleteCommand9.Owner = this;
            // 
            // oracleInsertCommand9
            // 
            this.oracleInsertCommand9.CommandText = "INSERT INTO HBLICCON \n(IDLICENSE, IDKVED) \nVALUES \n(:IDLICENSE, :IDKVED)\nRETURNING CODE INTO :CODE";
            this.oracleInsertCommand9.InitialLobFetchSize = 0;
            this.oracleInsertCommand9.Name = "oracleInsertCommand9";
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("IDLICENSE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDLICENSE", DataRowVersion.Current, null));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("IDKVED", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDKVED", DataRowVersion.Current, null));
            this.oracleInsertCommand9.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleInsertCommand9.Owner = this;
            // 
            // oracleSelectCommand9
            // 
            this.oracleSelectCommand9.CommandText = resources.GetString("oracleSelectCommand9.CommandText");
            this.oracleSelectCommand9.InitialLobFetchSize = 0;
            this.oracleSelectCommand9.Name = "oracleSelectCommand9";
            this.oracleSelectCommand9.Parameters.Add(new OracleParameter("IDORG", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", DataRowVersion.Current, null));
            this.oracleSelectCommand9.Owner = this;
            // 
            // oracleUpdateCommand9
            // 
            this.oracleUpdateCommand9.CommandText = "UPDATE HBLICCON SET\nIDLICENSE = :IDLICENSE,\nIDKVED = :IDKVED\nWHERE CODE = :CODE ";
            this.oracleUpdateCommand9.InitialLobFetchSize = 0;
            this.oracleUpdateCommand9.Name = "oracleUpdateCommand9";
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("IDLICENSE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDLICENSE", DataRowVersion.Current, null));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("IDKVED", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDKVED", DataRowVersion.Current, null));
            this.oracleUpdateCommand9.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleUpdateCommand9.Owner = this;
            // 
            // cmdGetHBKOATURow
            // 
            this.cmdGetHBKOATURow.CommandText = "SELECT NAME  FROM HBKOATUU WHERE NUM = :pNum";
            this.cmdGetHBKOATURow.InitialLobFetchSize = 0;
            this.cmdGetHBKOATURow.Name = "cmdGetHBKOATURow";
            this.cmdGetHBKOATURow.Parameters.Add(new OracleParameter("pNum", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NUM", DataRowVersion.Current, null));
            this.cmdGetHBKOATURow.Owner = this;
            // 
            // daFDMU
            // 
            this.daFDMU.DeleteCommand = this.cmdDeleteOrgFDMU;
            this.daFDMU.FillLoadOption = LoadOption.PreserveChanges;
            this.daFDMU.InsertCommand = this.cmdInsertOrgFDMU;
            this.daFDMU.SelectCommand = this.cmdSelectOrgFDMU;
            this.daFDMU.UpdateCommand = this.cmdUpdateOrgFDMU;
            // 
            // cmdDeleteOrgFDMU
            // 
            this.cmdDeleteOrgFDMU.CommandText = "DELETE FROM FDMU_CP WHERE IDORG = :pIDORG";
            this.cmdDeleteOrgFDMU.InitialLobFetchSize = 0;
            this.cmdDeleteOrgFDMU.Name = "cmdDeleteOrgFDMU";
            this.cmdDeleteOrgFDMU.Parameters.Add(new OracleParameter("pIDORG", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", DataRowVersion.Current, null));
            this.cmdDeleteOrgFDMU.Owner = this;
            // 
            // cmdInsertOrgFDMU
            // 
            this.cmdInsertOrgFDMU.CommandText = "INSERT INTO FDMU_CP (IDORG)   VALUES (:pIDORG)";
            this.cmdInsertOrgFDMU.InitialLobFetchSize = 0;
            this.cmdInsertOrgFDMU.Name = "cmdInsertOrgFDMU";
            this.cmdInsertOrgFDMU.Parameters.Add(new OracleParameter("pIDORG", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", DataRowVersion.Current, null));
            this.cmdInsertOrgFDMU.Owner = this;
            // 
            // cmdSelectOrgFDMU
            // 
            this.cmdSelectOrgFDMU.CommandText = "SELECT F.* FROM FDMU_CP F WHERE F.IDORG = :pIDORG";
            this.cmdSelectOrgFDMU.InitialLobFetchSize = 0;
            this.cmdSelectOrgFDMU.Name = "cmdSelectOrgFDMU";
            this.cmdSelectOrgFDMU.Parameters.Add(new OracleParameter("pIDORG", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", DataRowVersion.Current, null));
            this.cmdSelectOrgFDMU.Owner = this;
            // 
            // cmdUpdateOrgFDMU
            // 
            this.cmdUpdateOrgFDMU.CommandText = resources.GetString("cmdUpdateOrgFDMU.CommandText");
            this.cmdUpdateOrgFDMU.InitialLobFetchSize = 0;
            this.cmdUpdateOrgFDMU.Name = "cmdUpdateOrgFDMU";
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("TYPEORG", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TYPEORG", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("ZKPO", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZKPO", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("POGOD", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "POGOD", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("IS_BALANC", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IS_BALANC", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("ARCHIVE", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ARCHIVE", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("STRATEG", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STRATEG", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("STATE_ST_DATE", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATE_ST_DATE", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("STATE_ST_NO", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATE_ST_NO", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("MONOPOLIST", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MONOPOLIST", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("STATE_MON_DATE", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATE_MON_DATE", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("STATE_MON_NO", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATE_MON_NO", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("ISMAL", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ISMAL", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("BUDJ", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BUDJ", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("STATE_PR", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATE_PR", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("STATE_BANKRUPT", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATE_BANKRUPT", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("STATE_BUNKRUPT_DATE", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATE_BUNKRUPT_DATE", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("STATE_BUNKRUPT_NO", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATE_BUNKRUPT_NO", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("STATE_BANKRUPT_PRO", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATE_BANKRUPT_PRO", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("CHANGESTATUS", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHANGESTATUS", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("ISOREND", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ISOREND", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("ISOREN2", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ISOREN2", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("ISREZID", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ISREZID", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("KPD", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KPD", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("KPDPREC", OracleDbType.Double, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KPDPREC", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("KPDVAL", OracleDbType.Double, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KPDVAL", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("PLUS_DOCUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PLUS_DOCUM", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("PLUS_REZON", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PLUS_REZON", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("PLUS_DATE", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PLUS_DATE", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("SIZEDERGPART", OracleDbType.Double, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SIZEDERGPART", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("NOMAINO", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NOMAINO", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("ZEM_DIL", OracleDbType.Double, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZEM_DIL", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("DOC_ZEM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DOC_ZEM", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("SERIA_ZEM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SERIA_ZEM", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("ORDER_ZEM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORDER_ZEM", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("DATE_ZEM", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATE_ZEM", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("ORGAN_ZEM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORGAN_ZEM", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("MAIN_ZKPO", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAIN_ZKPO", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("MAIN_NAM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAIN_NAM", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("NAM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAM", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("NAM_DKS", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAM_DKS", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("IND", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IND", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("ADR", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADR", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("KODU", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KODU", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("KOPFG", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KOPFG", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("KVED", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KVED", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("KFV", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KFV", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("KOATUU", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KOATUU", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("DATE_REG2", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATE_REG2", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("DOC_REG2", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DOC_REG2", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("DATE_REG", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATE_REG", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("DOC_REG", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DOC_REG", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("KER_FIO", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KER_FIO", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("KER_POS", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KER_POS", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("FIL", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FIL", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("UPOVNORG", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPOVNORG", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("ISRANGENPP", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ISRANGENPP", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("RANGENPP", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "RANGENPP", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("PRIMITKA", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PRIMITKA", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("DEL_FLAG", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEL_FLAG", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("TELP", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TELP", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("DEL_CLAS", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEL_CLAS", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("DEL_REZON", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEL_REZON", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("DEL_DATE", OracleDbType.Date, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEL_DATE", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("DEL_DOCUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEL_DOCUM", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("UPEREDANO_KODU", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPEREDANO_KODU", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Parameters.Add(new OracleParameter("IDORG", OracleDbType.Integer, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMU.Owner = this;
            // 
            // oracleCommand1
            // 
            this.oracleCommand1.CommandText = "DELETE FROM orgadr \nWHERE CODE = :CODE";
            this.oracleCommand1.InitialLobFetchSize = 0;
            this.oracleCommand1.Name = "oracleCommand1";
            this.oracleCommand1.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleCommand1.Owner = this;
            // 
            // oracleCommand2
            // 
            this.oracleCommand2.CommandText = resources.GetString("oracleCommand2.CommandText");
            this.oracleCommand2.InitialLobFetchSize = 0;
            this.oracleCommand2.Name = "oracleCommand2";
            this.oracleCommand2.Parameters.Add(new OracleParameter("ORG", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("COUNTRY", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "COUNTRY", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("JUR", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "JUR", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("REGION", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGION", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("AREA", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AREA", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("LOCALITY", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LOCALITY", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("DISTRICT", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DISTRICT", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("STREET", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREET", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("STREETCAT", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STREETCAT", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("ZIP", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZIP", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("BUILDNUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BUILDNUM", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("BUILDLETTER", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BUILDLETTER", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("CORPSNUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CORPSNUM", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("APARTNUM", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "APARTNUM", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("EMAIL", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EMAIL", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("WWW", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WWW", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("TRUNK", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TRUNK", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("ADDADDR", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADDDADDR", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("APARTTYPE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "APARTTYPE", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("CITYTYPE", OracleDbType.VarChar, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CITYTYPE", DataRowVersion.Current, null));
            this.oracleCommand2.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "CODE", DataRowVersion.Current, null));
            this.oracleCommand2.Owner = this;
            // 
            // oracleCommand3
            // 
            this.oracleCommand3.CommandText = resources.GetString("oracleCommand3.CommandText");
            this.oracleCommand3.InitialLobFetchSize = 0;
            this.oracleCommand3.Name = "oracleCommand3";
            this.oracleCommand3.Parameters.Add(new OracleParameter("CODE", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", DataRowVersion.Current, null));
            this.oracleCommand3.Owner = this;
            // 
            // oracleCommand4
            // 
            this.oracleCommand4.CommandText = resources.GetString("oracleCommand4.CommandText");
            this.oracleCommand4.InitialLobFetchSize = 0;
            this.oracleCommand4.Name = "oracleCommand4";
            this.oracleCommand4.Parameters.Add(new OracleParameter("ORG", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG", DataRowVersion.Current, null));
            this.oracleCommand4.Parameters.Add(new OracleParameter("COUNTRY", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "COUNTRY", DataRowVersion.Current, null));
            this.oracleCommand4.Parameters.Add(new OracleParameter("JUR", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "JUR", DataRowVersion.Current, null));
            this.oracleCommand4.Parameters.Add(new OracleParameter("REGION", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGION", DataRowVersion.Current, null));
            this.oracleCommand4.Parameters.Add(new OracleParameter("AREA", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AREA", DataRowVersion.Current, null));
            this.oracleCommand4.Parameters.Add(new OracleParameter("LOCALITY", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LOCALITY", DataRowVersion.Current, null));
            this.oracleCommand4.Parameters.Add(new OracleParameter("DISTRICT", OracleDbType.Number, 0, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DISTRICT", DataRowVersion.Current, null));
        }
        #endregion
    }
}
