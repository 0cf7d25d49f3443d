namespace ZvitServerDataFB
{
  using System;
  
  using System.ComponentModel;
  
  
  public partial class OrgDataMgr : ZvitServerData.DisposeBaseControl, ZvitServerData.IOrgData {
    
    private void InitializeComponentPart5() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgDataMgr));
            this.cmdInsertFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            this.cmdInsertFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "UNPP", SourceColumn = "UNPP" });
            this.cmdInsertFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "UZKPO", SourceColumn = "UZKPO" });
            this.cmdInsertFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "NAM", SourceColumn = "NAM" });
            this.cmdInsertFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ADR", SourceColumn = "ADR" });
            this.cmdInsertFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "MAINO", SourceColumn = "MAINO" });
            this.cmdInsertFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "HKOL", SourceColumn = "HKOL" });
            this.cmdInsertFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "HVART", SourceColumn = "HVART" });
            this.cmdInsertFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "HPART", SourceColumn = "HPART" });
            this.cmdInsertFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            // 
            // cmdSelectFDMUHDOCH
            // 
            this.cmdSelectFDMUHDOCH.CommandText = "SELECT FH.*\r\n FROM FDMU_HDOCH FH\r\nWHERE FH.IDORG = @IDORG\r\n";
            this.cmdSelectFDMUHDOCH.CommandTimeout = 30;
            this.cmdSelectFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            // 
            // cmdUpdateFDMUHDOCH
            // 
            this.cmdUpdateFDMUHDOCH.CommandText = resources.GetString("cmdUpdateFDMUHDOCH.CommandText");
            this.cmdUpdateFDMUHDOCH.CommandTimeout = 30;
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "UNPP", SourceColumn = "UNPP" });
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "UZKPO", SourceColumn = "UZKPO" });
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "NAM", SourceColumn = "NAM" });
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ADR", SourceColumn = "ADR" });
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "MAINO", SourceColumn = "MAINO" });
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "HKOL", SourceColumn = "HKOL" });
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "HVART", SourceColumn = "HVART" });
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "HPART", SourceColumn = "HPART" });
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            // 
            // daFDMUUSTATUT
            // 
            this.daFDMUUSTATUT.DeleteCommand = this.cmdDeleteFDMUUSTATUT;
            this.daFDMUUSTATUT.InsertCommand = this.cmdInsertFDMUUSTATUT;
            this.daFDMUUSTATUT.SelectCommand = this.cmdSelectFDMUUSTATUT;
            this.daFDMUUSTATUT.UpdateCommand = this.cmdUpdateFDMUUSTATUT;
            // 
            // cmdDeleteFDMUUSTATUT
            // 
            this.cmdDeleteFDMUUSTATUT.CommandText = "DELETE FROM  FDMU_USTATUT\r\nWHERE ID = @ID\r\n";
            this.cmdDeleteFDMUUSTATUT.CommandTimeout = 30;
            this.cmdDeleteFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            // 
            // cmdInsertFDMUUSTATUT
            // 
            this.cmdInsertFDMUUSTATUT.CommandText = resources.GetString("cmdInsertFDMUUSTATUT.CommandText");
            this.cmdInsertFDMUUSTATUT.CommandTimeout = 30;
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "UNPP", SourceColumn = "UNPP" });
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "SDAT", SourceColumn = "SDAT" });
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "SNUM", SourceColumn = "SNUM" });
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "SFOND", SourceColumn = "SFOND" });
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "AKOL", SourceColumn = "AKOL" });
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "NOMIN", SourceColumn = "NOMIN" });
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "SDOC", SourceColumn = "SDOC" });
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "EDAT", SourceColumn = "EDAT" });
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ENUM", SourceColumn = "ENUM" });
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ID", SourceColumn = "ID" });
            // 
            // cmdSelectFDMUUSTATUT
            // 
            this.cmdSelectFDMUUSTATUT.CommandText = resources.GetString("cmdSelectFDMUUSTATUT.CommandText");
            this.cmdSelectFDMUUSTATUT.CommandTimeout = 30;
            this.cmdSelectFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            // 
            // cmdUpdateFDMUUSTATUT
            // 
            this.cmdUpdateFDMUUSTATUT.CommandText = resources.GetString("cmdUpdateFDMUUSTATUT.CommandText");
            this.cmdUpdateFDMUUSTATUT.CommandTimeout = 30;
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "UNPP", SourceColumn = "UNPP" });
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "SDAT", SourceColumn = "SDAT" });
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "SNUM", SourceColumn = "SNUM" });
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "SFOND", SourceColumn = "SFOND" });
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "AKOL", SourceColumn = "AKOL" });
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "NOMIN", SourceColumn = "NOMIN" });
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "SDOC", SourceColumn = "SDOC" });
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "EDAT", SourceColumn = "EDAT" });
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ENUM", SourceColumn = "ENUM" });
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ID", SourceColumn = "ID" });
            // 
            // daFDMUUEMIS
            // 
            this.daFDMUUEMIS.DeleteCommand = this.cmdDeleteFDMUUEMIS;
            this.daFDMUUEMIS.InsertCommand = this.cmdInsertFDMUUEMIS;
            this.daFDMUUEMIS.SelectCommand = this.cmdSelectFDMUUEMIS;
            this.daFDMUUEMIS.UpdateCommand = this.cmdUpdateFDMUUEMIS;
            // 
            // cmdDeleteFDMUUEMIS
            // 
            this.cmdDeleteFDMUUEMIS.CommandText = "DELETE FROM FDMU_UEMIS\r\nWHERE (ID = @ID)";
            this.cmdDeleteFDMUUEMIS.CommandTimeout = 30;
            this.cmdDeleteFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            // 
            // cmdInsertFDMUUEMIS
            // 
            this.cmdInsertFDMUUEMIS.CommandText = resources.GetString("cmdInsertFDMUUEMIS.CommandText");
            this.cmdInsertFDMUUEMIS.CommandTimeout = 30;
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "UNPP", SourceColumn = "UNPP" });
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "SDAT", SourceColumn = "SDAT" });
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "SNUM", SourceColumn = "SNUM" });
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "SFOND", SourceColumn = "SFOND" });
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "NOMIN", SourceColumn = "NOMIN" });
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "AKOL", SourceColumn = "AKOL" });
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "SDOC", SourceColumn = "SDOC" });
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "EDAT", SourceColumn = "EDAT" });
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ENUM", SourceColumn = "ENUM" });
            this.cmdInsertFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "FORMVIPUS", SourceColumn = "FORMVIPUS" });
            // 
            // cmdSelectFDMUUEMIS
            // 
            this.cmdSelectFDMUUEMIS.CommandText = "SELECT FU.*\r\n FROM FDMU_UEMIS FU\r\nWHERE FU.IDORG = @IDORG\r\n";
            this.cmdSelectFDMUUEMIS.CommandTimeout = 30;
            this.cmdSelectFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            // 
            // cmdUpdateFDMUUEMIS
            // 
            this.cmdUpdateFDMUUEMIS.CommandText = resources.GetString("cmdUpdateFDMUUEMIS.CommandText");
            this.cmdUpdateFDMUUEMIS.CommandTimeout = 30;
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "UNPP", SourceColumn = "UNPP" });
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "SDAT", SourceColumn = "SDAT" });
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "SNUM", SourceColumn = "SNUM" });
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "SFOND", SourceColumn = "SFOND" });
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "NOMIN", SourceColumn = "NOMIN" });
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "AKOL", SourceColumn = "AKOL" });
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "SDOC", SourceColumn = "SDOC" });
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "EDAT", SourceColumn = "EDAT" });
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ENUM", SourceColumn = "ENUM" });
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "FORMVIPUS", SourceColumn = "FORMVIPUS" });
            // 
            // daFDMUUVIPIS
            // 
            this.daFDMUUVIPIS.DeleteCommand = this.cmdDeleteMUUVIPIS;
            this.daFDMUUVIPIS.InsertCommand = this.cmdInsertFDMUUVIPIS;
            this.daFDMUUVIPIS.SelectCommand = this.cmdSelectFDMUUVIPIS;
            this.daFDMUUVIPIS.UpdateCommand = this.cmdUpdateFDMUUVIPIS;
            // 
            // cmdDeleteMUUVIPIS
            // 
            this.cmdDeleteMUUVIPIS.CommandText = "DELETE FROM FDMU_UVIPIS\r\nWHERE (ID = @ID)";
            this.cmdDeleteMUUVIPIS.CommandTimeout = 30;
            this.cmdDeleteMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            // 
            // cmdInsertFDMUUVIPIS
            // 
            this.cmdInsertFDMUUVIPIS.CommandText = resources.GetString("cmdInsertFDMUUVIPIS.CommandText");
            this.cmdInsertFDMUUVIPIS.CommandTimeout = 30;
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "UNPP", SourceColumn = "UNPP" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "VTYP", SourceColumn = "VTYP" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "VDAT", SourceColumn = "VDAT" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "VNUM", SourceColumn = "VNUM" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "AKOL", SourceColumn = "AKOL" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "PERC", SourceColumn = "PERC" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGZKPO", SourceColumn = "RGZKPO" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGNAM", SourceColumn = "RGNAM" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGADR", SourceColumn = "RGADR" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGTEL", SourceColumn = "RGTEL" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGLIC", SourceColumn = "RGLIC" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "VART", SourceColumn = "VART" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "RGLICDAT", SourceColumn = "RGLICDAT" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "NOM", SourceColumn = "NOM" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "SHFORM", SourceColumn = "SHFORM" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "DPERC", SourceColumn = "DPERC" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "DPART", SourceColumn = "DPART" });
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGDAT", SourceColumn = "RGDAT" });
            // 
            // cmdSelectFDMUUVIPIS
            // 
            this.cmdSelectFDMUUVIPIS.CommandText = "SELECT FU.*\r\n FROM FDMU_UVIPIS FU\r\nWHERE FU.IDORG = @IDORG\r\n";
            this.cmdSelectFDMUUVIPIS.CommandTimeout = 30;
            this.cmdSelectFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            // 
            // cmdUpdateFDMUUVIPIS
            // 
            this.cmdUpdateFDMUUVIPIS.CommandText = resources.GetString("cmdUpdateFDMUUVIPIS.CommandText");
            this.cmdUpdateFDMUUVIPIS.CommandTimeout = 30;
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "UNPP", SourceColumn = "UNPP" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "VTYP", SourceColumn = "VTYP" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "VDAT", SourceColumn = "VDAT" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "VNUM", SourceColumn = "VNUM" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "AKOL", SourceColumn = "AKOL" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "PERC", SourceColumn = "PERC" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGZKPO", SourceColumn = "RGZKPO" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGNAM", SourceColumn = "RGNAM" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGADR", SourceColumn = "RGADR" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGTEL", SourceColumn = "RGTEL" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGLIC", SourceColumn = "RGLIC" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "VART", SourceColumn = "VART" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "RGLICDAT", SourceColumn = "RGLICDAT" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "NOM", SourceColumn = "NOM" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "SHFORM", SourceColumn = "SHFORM" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "DPERC", SourceColumn = "DPERC" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "DPART", SourceColumn = "DPART" });
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "RGDAT", SourceColumn = "RGDAT" });
            // 
            // fbDataAdapter1
            // 
            this.fbDataAdapter1.DeleteCommand = this.cmdDeleteMUUVIPIS;
            this.fbDataAdapter1.InsertCommand = this.cmdInsertFDMUUVIPIS;
            this.fbDataAdapter1.SelectCommand = this.cmdSelectFDMUUZAST;
            this.fbDataAdapter1.UpdateCommand = this.cmdUpdateFDMUUVIPIS;
            // 
            // cmdSelectFDMUUZAST
            // 
            this.cmdSelectFDMUUZAST.CommandText = "SELECT FU.*\r\n FROM FDMU_UZAST FU\r\nWHERE FU.IDORG = @IDORG\r\n";
            this.cmdSelectFDMUUZAST.CommandTimeout = 30;
            this.cmdSelectFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            // 
            // daFDMUUZAST
            // 
            this.daFDMUUZAST.DeleteCommand = this.cmdDeleteFDMUUZAST;
            this.daFDMUUZAST.InsertCommand = this.cmdInsertFDMUUZAST;
            this.daFDMUUZAST.SelectCommand = this.cmdSelectFDMUUZAST;
            this.daFDMUUZAST.UpdateCommand = this.cmdUpdateFDMUUZAST;
            // 
            // cmdDeleteFDMUUZAST
            // 
            this.cmdDeleteFDMUUZAST.CommandText = "DELETE FROM FDMU_UZAST\r\nWHERE ID = @ID";
            this.cmdDeleteFDMUUZAST.CommandTimeout = 30;
            this.cmdDeleteFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            // 
            // cmdInsertFDMUUZAST
            // 
            this.cmdInsertFDMUUZAST.CommandText = resources.GetString("cmdInsertFDMUUZAST.CommandText");
            this.cmdInsertFDMUUZAST.CommandTimeout = 30;
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "UNPP", SourceColumn = "UNPP" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "DNUM", SourceColumn = "DNUM" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "DDAT", SourceColumn = "DDAT" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ZNAM", SourceColumn = "ZNAM" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ZADR", SourceColumn = "ZADR" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "ZSUM", SourceColumn = "ZSUM" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "PNUM", SourceColumn = "PNUM" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "PDAT", SourceColumn = "PDAT" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "CNUM", SourceColumn = "CNUM" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "CDAT", SourceColumn = "CDAT" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "CSUM", SourceColumn = "CSUM" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "VDAT", SourceColumn = "VDAT" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "PRIM", SourceColumn = "PRIM" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "EDAT", SourceColumn = "EDAT" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ENUM", SourceColumn = "ENUM" });
            this.cmdInsertFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ZZKPO", SourceColumn = "ZZKPO" });
            // 
            // cmdUpdateFDMUUZAST
            // 
            this.cmdUpdateFDMUUZAST.CommandText = resources.GetString("cmdUpdateFDMUUZAST.CommandText");
            this.cmdUpdateFDMUUZAST.CommandTimeout = 30;
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "ID", SourceColumn = "ID" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "IDORG", SourceColumn = "IDORG" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer, ParameterName = "UNPP", SourceColumn = "UNPP" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "DNUM", SourceColumn = "DNUM" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "DDAT", SourceColumn = "DDAT" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ZNAM", SourceColumn = "ZNAM" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ZADR", SourceColumn = "ZADR" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "ZSUM", SourceColumn = "ZSUM" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "PNUM", SourceColumn = "PNUM" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "PDAT", SourceColumn = "PDAT" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "CNUM", SourceColumn = "CNUM" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "CDAT", SourceColumn = "CDAT" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double, ParameterName = "CSUM", SourceColumn = "CSUM" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "VDAT", SourceColumn = "VDAT" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "PRIM", SourceColumn = "PRIM" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date, ParameterName = "EDAT", SourceColumn = "EDAT" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ENUM", SourceColumn = "ENUM" });
            this.cmdUpdateFDMUUZAST.Parameters.Add(new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "ZZKPO", SourceColumn = "ZZKPO" });
            // 
            // daFDMUUGUPR
            // 
            this.daFDMUUGUPR.DeleteCommand = this.cmdDeleteFDMUUGUPR;
            this.daFDMUUGUPR.InsertCommand = this.cmdInsertFDMUUGUPR;
            this.daFDMUUGUPR.SelectCommand = this.cmdSelectFDMUUGUPR;
        }
  }
}
