using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Devart.Data.Oracle;

namespace ZvitServerDataOra
{
  public partial class OrgDataMgr : ZvitServerData.DisposeBaseControl, ZvitServerData.IOrgData
  {
    #region Component Designer generated code

    /// <summary>
    /// Refills keep unsaved row edits; each parameter reads its column's current row value.
    /// </summary>
    private void InitializeComponentPart4()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(OrgDataMgr));

      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STREET", Devart.Data.Oracle.OracleDbType.NVarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "STREET",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STREETCAT", Devart.Data.Oracle.OracleDbType.NVarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "STREETCAT",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ZIP", Devart.Data.Oracle.OracleDbType.VarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ZIP",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BUILDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "BUILDNUM",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BUILDLETTER", Devart.Data.Oracle.OracleDbType.VarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "BUILDLETTER",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CORPSNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CORPSNUM",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("APARTNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "APARTNUM",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EMAIL", Devart.Data.Oracle.OracleDbType.VarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EMAIL",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("WWW", Devart.Data.Oracle.OracleDbType.VarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "WWW",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TRUNK", Devart.Data.Oracle.OracleDbType.VarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "TRUNK",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ADDADDR", Devart.Data.Oracle.OracleDbType.VarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ADDADDR",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("APARTTYPE", Devart.Data.Oracle.OracleDbType.NVarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "APARTTYPE",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CITYTYPE", Devart.Data.Oracle.OracleDbType.VarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CITYTYPE",
          DataRowVersion.Current, null));
      this.oracleCommand4.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.NVarChar, 0,
          ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CODE",
          DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.oracleCommand4)).Owner = (object)this;
            this.daFDMUCURFIL.DeleteCommand = this.cmdDeleteOrgFDMUCURFIL;
            ((System.Data.Common.DataAdapter)(this.daFDMUCURFIL)).FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daFDMUCURFIL.InsertCommand = this.cmdInsertOrgFDMUCURFIL;
            this.daFDMUCURFIL.SelectCommand = this.cmdSelectOrgFDMUCURFIL;
            this.daFDMUCURFIL.UpdateCommand = this.cmdUpdateOrgFDMUCURFIL;
            ((System.Data.Common.DbCommand)(this.cmdSelectOrgFDMUCURFIL)).CommandText = "SELECT F.* FROM FDMU_CUR_FIL F WHERE F.IDORG = :pIDORG";
            this.cmdSelectOrgFDMUCURFIL.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdSelectOrgFDMUCURFIL)).Name = "cmdSelectOrgFDMUCURFIL";
            this.cmdSelectOrgFDMUCURFIL.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdSelectOrgFDMUCURFIL)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdUpdateOrgFDMUCURFIL)).CommandText = "UPDATE FDMU_CUR_FIL " +
"\nSET FIL = :FIL, FIL_NAM = :FIL_NAM" +
"\nWHERE IDORG = :IDORG";
            this.cmdUpdateOrgFDMUCURFIL.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdUpdateOrgFDMUCURFIL)).Name = "cmdUpdateOrgFDMUCURFIL";
            this.cmdUpdateOrgFDMUCURFIL.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FIL", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FIL",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMUCURFIL.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FIL_NAM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FIL_NAM",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateOrgFDMUCURFIL.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdUpdateOrgFDMUCURFIL)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdInsertOrgFDMUCURFIL)).CommandText = "INSERT INTO FDMU_CUR_FIL (IDORG, FIL, FIL_NAM)   " +
"\nVALUES (:IDPRG, :FIL, :FIL_NAM)";
            this.cmdInsertOrgFDMUCURFIL.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdInsertOrgFDMUCURFIL)).Name = "cmdInsertOrgFDMUCURFIL";
            this.cmdInsertOrgFDMUCURFIL.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDPRG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertOrgFDMUCURFIL.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FIL", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FIL",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertOrgFDMUCURFIL.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FIL_NAM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FIL_NAM",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdInsertOrgFDMUCURFIL)).Owner = (object)this;
            this.daFDMUUCHRED.DeleteCommand = this.cmsDeleteFDMUUCHRED;
            ((System.Data.Common.DataAdapter)(this.daFDMUUCHRED)).FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daFDMUUCHRED.InsertCommand = this.cmdInsertFDMUUCHRED;
            this.daFDMUUCHRED.SelectCommand = this.cmdSelectFDMUUCHRED;
            this.daFDMUUCHRED.UpdateCommand = this.cmsUpdateFDMUUCHRED;
            ((System.Data.Common.DbCommand)(this.cmsDeleteFDMUUCHRED)).CommandText = "DELETE FROM FDMU_UCHRED " +
"\nWHERE ID = :pID";
            this.cmsDeleteFDMUUCHRED.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmsDeleteFDMUUCHRED)).Name = "cmsDeleteFDMUUCHRED";
            this.cmsDeleteFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmsDeleteFDMUUCHRED)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdInsertFDMUUCHRED)).CommandText = resources.GetString("cmdInsertFDMUUCHRED.CommandText");
            this.cmdInsertFDMUUCHRED.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdInsertFDMUUCHRED)).Name = "cmdInsertFDMUUCHRED";
            this.cmdInsertFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNPP",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pISDERZH", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ISDERZH",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UZKPO",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUKODU", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UKODU",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNAM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pISKOMUNAL", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ISKOMUNAL",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPERC", Devart.Data.Oracle.OracleDbType.Float,0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PERC",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdInsertFDMUUCHRED)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdSelectFDMUUCHRED)).CommandText = "SELECT FU.* FROM FDMU_UCHRED FU WHERE FU.IDORG = :pIDORG";
            this.cmdSelectFDMUUCHRED.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdSelectFDMUUCHRED)).Name = "cmdSelectFDMUUCHRED";
            this.cmdSelectFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdSelectFDMUUCHRED)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmsUpdateFDMUUCHRED)).CommandText = resources.GetString("cmsUpdateFDMUUCHRED.CommandText");
            this.cmsUpdateFDMUUCHRED.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmsUpdateFDMUUCHRED)).Name = "cmsUpdateFDMUUCHRED";
            this.cmsUpdateFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmsUpdateFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNPP",
            System.Data.DataRowVersion.Current, null));
            this.cmsUpdateFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pISDERZH", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ISDERZH",
            System.Data.DataRowVersion.Current, null));
            this.cmsUpdateFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UZKPO",
            System.Data.DataRowVersion.Current, null));
            this.cmsUpdateFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUKODU", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UKODU",
            System.Data.DataRowVersion.Current, null));
            this.cmsUpdateFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNAM",
            System.Data.DataRowVersion.Current, null));
            this.cmsUpdateFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pISKOMUNAL", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ISKOMUNAL",
            System.Data.DataRowVersion.Current, null));
            this.cmsUpdateFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPERC", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PERC",
            System.Data.DataRowVersion.Current, null));
            this.cmsUpdateFDMUUCHRED.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmsUpdateFDMUUCHRED)).Owner = (object)this;
            this.daFDMUHDOCH.DeleteCommand = this.cmdDeleteFDMUHDOCH;
            ((System.Data.Common.DataAdapter)(this.daFDMUHDOCH)).FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daFDMUHDOCH.InsertCommand = this.cmdInsertFDMUHDOCH;
            this.daFDMUHDOCH.SelectCommand = this.cmdSelectFDMUHDOCH;
            this.daFDMUHDOCH.UpdateCommand = this.cmdUpdateFDMUHDOCH;
            ((System.Data.Common.DbCommand)(this.cmdDeleteFDMUHDOCH)).CommandText = "DELETE FROM  FDMU_HDOCH " +
"\nWHERE ID = :pID";
            this.cmdDeleteFDMUHDOCH.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdDeleteFDMUHDOCH)).Name = "cmdDeleteFDMUHDOCH";
            this.cmdDeleteFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdDeleteFDMUHDOCH)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdInsertFDMUHDOCH)).CommandText = resources.GetString("cmdInsertFDMUHDOCH.CommandText");
            this.cmdInsertFDMUHDOCH.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdInsertFDMUHDOCH)).Name = "cmdInsertFDMUHDOCH";
            this.cmdInsertFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNPP",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UZKPO",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NAM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pADR", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ADR",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pMAINO", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MAINO",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pHKOL", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "HKOL",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pHVART", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "HVART",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pHPART", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "HPART",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdInsertFDMUHDOCH)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdSelectFDMUHDOCH)).CommandText = "SELECT FH.*" +
"\n FROM FDMU_HDOCH FH" +
"\nWHERE FH.IDORG = :pIDORG";
            this.cmdSelectFDMUHDOCH.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdSelectFDMUHDOCH)).Name = "cmdSelectFDMUHDOCH";
            this.cmdSelectFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdSelectFDMUHDOCH)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdUpdateFDMUHDOCH)).CommandText = resources.GetString("cmdUpdateFDMUHDOCH.CommandText");
            this.cmdUpdateFDMUHDOCH.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdUpdateFDMUHDOCH)).Name = "cmdUpdateFDMUHDOCH";
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNPP",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UZKPO",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NAM",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pADR", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ADR",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pMAINO", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MAINO",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pHKOL", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "HKOL",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pHVART", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "HVART",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pHPART", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "HPART",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUHDOCH.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdUpdateFDMUHDOCH)).Owner = (object)this;
            this.daFDMUUSTATUT.DeleteCommand = this.cmdDeleteFDMUUSTATUT;
            ((System.Data.Common.DataAdapter)(this.daFDMUUSTATUT)).FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daFDMUUSTATUT.InsertCommand = this.cmdInsertFDMUUSTATUT;
            this.daFDMUUSTATUT.SelectCommand = this.cmdSelectFDMUUSTATUT;
            this.daFDMUUSTATUT.UpdateCommand = this.cmdUpdateFDMUUSTATUT;
            ((System.Data.Common.DbCommand)(this.cmdDeleteFDMUUSTATUT)).CommandText = "DELETE FROM  FDMU_USTATUT" +
"\nWHERE ID = :pID";
            this.cmdDeleteFDMUUSTATUT.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdDeleteFDMUUSTATUT)).Name = "cmdDeleteFDMUUSTATUT";
            this.cmdDeleteFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdDeleteFDMUUSTATUT)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdInsertFDMUUSTATUT)).CommandText = resources.GetString("cmdInsertFDMUUSTATUT.CommandText");
            this.cmdInsertFDMUUSTATUT.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdInsertFDMUUSTATUT)).Name = "cmdInsertFDMUUSTATUT";
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNPP",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SNUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSFOND", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SFOND",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "AKOL",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pNOMIN", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NOMIN",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSDOC", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SDOC",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ENUM",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdInsertFDMUUSTATUT)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdSelectFDMUUSTATUT)).CommandText = "SELECT " +
"\n     FU.ID" +
"\n    ,FU.IDORG" +
"\n    ,FU.UNPP" +
"\n    ,FU.SDAT" +
"\n    ,FU.SNUM" +
"\n    ,FU.SFOND " +
"\n    ,FU.AKOL" +
"\n    ,FU.NOMIN" +
"\n    ,FU.SDOC" +
"\n    ,FU.EDAT" +
"\n    ,FU.ENUM" +
"\n FROM FDMU_USTATUT FU" +
"\nWHERE FU.IDORG = :pIDORG";
            this.cmdSelectFDMUUSTATUT.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdSelectFDMUUSTATUT)).Name = "cmdSelectFDMUUSTATUT";
            this.cmdSelectFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdSelectFDMUUSTATUT)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdUpdateFDMUUSTATUT)).CommandText = resources.GetString("cmdUpdateFDMUUSTATUT.CommandText");
            this.cmdUpdateFDMUUSTATUT.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdUpdateFDMUUSTATUT)).Name = "cmdUpdateFDMUUSTATUT";
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNPP",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SNUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSFOND", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SFOND",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "AKOL",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pNOMIN", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NOMIN",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSDOC", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SDOC",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ENUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUSTATUT.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdUpdateFDMUUSTATUT)).Owner = (object)this;
            this.daFDMUUEMIS.DeleteCommand = this.cmdDeleteFDMUUEMIS;
            ((System.Data.Common.DataAdapter)(this.daFDMUUEMIS)).FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daFDMUUEMIS.InsertCommand = this.cmdInsertFDMUUEMIS;
            this.daFDMUUEMIS.SelectCommand = this.cmdSelectFDMUUEMIS;
            this.daFDMUUEMIS.UpdateCommand = this.cmdUpdateFDMUUEMIS;
            ((System.Data.Common.DbCommand)(this.cmdSelectFDMUUEMIS)).CommandText = "SELECT FU.*" +
"\n FROM FDMU_UEMIS FU" +
"\nWHERE FU.IDORG = :pIDORG";
            this.cmdSelectFDMUUEMIS.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdSelectFDMUUEMIS)).Name = "cmdSelectFDMUUEMIS";
            this.cmdSelectFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdSelectFDMUUEMIS)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdInsertFDMUUEMIS)).CommandText = resources.GetString("cmdInsertFDMUUEMIS.CommandText");
            this.cmdInsertFDMUUEMIS.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdInsertFDMUUEMIS)).Name = "cmdInsertFDMUUEMIS";
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNPP",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SNUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSFOND", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SFOND",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "AKOL",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pNOMIN", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NOMIN",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSDOC", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SDOC",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ENUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pFORMVIPUS", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FORMVIPUS",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdInsertFDMUUEMIS)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdUpdateFDMUUEMIS)).CommandText = resources.GetString("cmdUpdateFDMUUEMIS.CommandText");
            this.cmdUpdateFDMUUEMIS.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdUpdateFDMUUEMIS)).Name = "cmdUpdateFDMUUEMIS";
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNPP",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SNUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSFOND", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SFOND",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "AKOL",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pNOMIN", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NOMIN",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSDOC", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SDOC",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ENUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pFORMVIPUS", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FORMVIPUS",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdUpdateFDMUUEMIS)).Owner = (object)this;
            this.daFDMUUVIPIS.DeleteCommand = this.cmdDeleteFDMUUVIPIS;
            ((System.Data.Common.DataAdapter)(this.daFDMUUVIPIS)).FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daFDMUUVIPIS.InsertCommand = this.cmdInsertFDMUUVIPIS;
            this.daFDMUUVIPIS.SelectCommand = this.cmdSelectFDMUUVIPIS;
            this.daFDMUUVIPIS.UpdateCommand = this.cmdUpdateFDMUUVIPIS;
            ((System.Data.Common.DbCommand)(this.cmdDeleteFDMUUVIPIS)).CommandText = "DELETE FROM FDMU_UVIPIS" +
"\nWHERE ID = :pID";
            this.cmdDeleteFDMUUVIPIS.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdDeleteFDMUUVIPIS)).Name = "cmdDeleteFDMUUVIPIS";
            this.cmdDeleteFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdDeleteFDMUUVIPIS)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdInsertFDMUUVIPIS)).CommandText = resources.GetString("cmdInsertFDMUUVIPIS.CommandText");
            this.cmdInsertFDMUUVIPIS.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdInsertFDMUUVIPIS)).Name = "cmdInsertFDMUUVIPIS";
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNPP",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VTYP",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VNUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "AKOL",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPERC", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PERC",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGZKPO",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGNAM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGADR", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGADR",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGTEL", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGTEL",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGLIC", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGLIC",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVART", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VART",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGLICDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGLICDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pNOM", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NOM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSHFORM", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SHFORM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDPERC", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DPERC",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDPART", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DPART",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGDAT",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdInsertFDMUUVIPIS)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdSelectFDMUUVIPIS)).CommandText = "SELECT FU.*" +
"\n FROM FDMU_UVIPIS FU" +
"\nWHERE FU.IDORG = :pIDORG";
            this.cmdSelectFDMUUVIPIS.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdSelectFDMUUVIPIS)).Name = "cmdSelectFDMUUVIPIS";
            this.cmdSelectFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdSelectFDMUUVIPIS)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdUpdateFDMUUVIPIS)).CommandText = resources.GetString("cmdUpdateFDMUUVIPIS.CommandText");
            this.cmdUpdateFDMUUVIPIS.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdUpdateFDMUUVIPIS)).Name = "cmdUpdateFDMUUVIPIS";
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNPP",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VTYP",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VNUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "AKOL",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPERC", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PERC",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGZKPO",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGNAM",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGADR", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGADR",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGTEL", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGTEL",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGLIC", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGLIC",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVART", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "VART",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGLICDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGLICDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pNOM", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "NOM",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pSHFORM", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SHFORM",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDPERC", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DPERC",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDPART", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DPART",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pRGDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "RGDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUVIPIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdUpdateFDMUUVIPIS)).Owner = (object)this;
            this.daFDMUUZAST.DeleteCommand = this.cmdDeleteFDMUUZAST;
            ((System.Data.Common.DataAdapter)(this.daFDMUUZAST)).FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daFDMUUZAST.InsertCommand = this.cmdInsertFDMUUZAST;
            this.daFDMUUZAST.SelectCommand = this.cmdSelectFDMUUZAST;
            this.daFDMUUZAST.UpdateCommand = this.cmdUpdateFDMUUZAST;
            ((System.Data.Common.DbCommand)(this.cmdDeleteFDMUUZAST)).CommandText = "DELETE FROM FDMU_UZAST" +
"\nWHERE ID = :pID";
            this.cmdDeleteFDMUUZAST.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdDeleteFDMUUZAST)).Name = "cmdDeleteFDMUUZAST";
            this.cmdDeleteFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            ((Devart.Common.DbCommandBase)(this.cmdDeleteFDMUUZAST)).Owner = (object)this;
            ((System.Data.Common.DbCommand)(this.cmdInsertFDMUUZAST)).CommandText = resources.GetString("cmdInsertFDMUUZAST.CommandText");
            this.cmdInsertFDMUUZAST.InitialLobFetchSize = 0;
            ((Devart.Common.DbCommandBase)(this.cmdInsertFDMUUZAST)).Name = "cmdInsertFDMUUZAST";
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "IDORG",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Number, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "UNPP",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DNUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "DDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pZNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ZNAM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pZADR", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ZADR",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pZSUM", Devart.Data.Oracle.OracleDbType.Float, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ZSUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PNUM",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPDAT", Devart.Data.Oracle.OracleDbType.Date, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "PDAT",
            System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pCNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0,
            System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CNUM",
            System.Data.DataRowVersion.Current, null));
        }

    #endregion
    }
}
