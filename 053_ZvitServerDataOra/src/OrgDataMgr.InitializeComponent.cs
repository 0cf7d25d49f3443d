/*
 * Creates Oracle data adapters and commands, loading their SQL from resources and binding
 * parameters to columns.
 */
using System.Text;
using Devart.Data.Oracle;
using System.Data;
using ZvitServerData;
using System.Windows.Forms;
using ZvitInterface;

namespace ZvitServerDataOra
{
    public partial class OrgDataMgr : DisposeBaseControl, IOrgData
    {
    

        /// <summary>
        /// Every field is created first, so the Part methods called at the end can configure any of
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgDataMgr));
            this.daOrgForLogin = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleCommand9 = new Devart.Data.Oracle.OracleCommand();
            this.daOrg = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand6 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand6 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand1 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand6 = new Devart.Data.Oracle.OracleCommand();
            this.daOrgBank = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand5 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand5 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand5 = new Devart.Data.Oracle.OracleCommand();
            this.daOrgAdr = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand3 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand3 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand3 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand3 = new Devart.Data.Oracle.OracleCommand();
            this.daOrgFnd = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand4 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand4 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand4 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand4 = new Devart.Data.Oracle.OracleCommand();
            this.daOrgTel = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand1 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand1 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand5 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand1 = new Devart.Data.Oracle.OracleCommand();
            this.daOrgAdrFnd = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand6 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.daOrgTelFnd = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand7 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand7 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand7 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand7 = new Devart.Data.Oracle.OracleCommand();
            this.cmdGetOrgInfo = new Devart.Data.Oracle.OracleCommand();
            this.daHBLicense = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand8 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand8 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand8 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand8 = new Devart.Data.Oracle.OracleCommand();
            this.daHBLICCON = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand9 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand9 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand9 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand9 = new Devart.Data.Oracle.OracleCommand();
            this.cmdGetHBKOATURow = new Devart.Data.Oracle.OracleCommand();
            this.daFDMU = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmdDeleteOrgFDMU = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertOrgFDMU = new Devart.Data.Oracle.OracleCommand();
            this.cmdSelectOrgFDMU = new Devart.Data.Oracle.OracleCommand();
            this.cmdUpdateOrgFDMU = new Devart.Data.Oracle.OracleCommand();
            this.oracleCommand1 = new Devart.Data.Oracle.OracleCommand();
            this.oracleCommand2 = new Devart.Data.Oracle.OracleCommand();
            this.oracleCommand3 = new Devart.Data.Oracle.OracleCommand();
            this.oracleCommand4 = new Devart.Data.Oracle.OracleCommand();
            this.daFDMUCURFIL = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmdSelectOrgFDMUCURFIL = new Devart.Data.Oracle.OracleCommand();
            this.cmdUpdateOrgFDMUCURFIL = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertOrgFDMUCURFIL = new Devart.Data.Oracle.OracleCommand();
            this.daFDMUUCHRED = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmsDeleteFDMUUCHRED = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertFDMUUCHRED = new Devart.Data.Oracle.OracleCommand();
            this.cmdSelectFDMUUCHRED = new Devart.Data.Oracle.OracleCommand();
            this.cmsUpdateFDMUUCHRED = new Devart.Data.Oracle.OracleCommand();
            this.daFDMUHDOCH = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmdDeleteFDMUHDOCH = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertFDMUHDOCH = new Devart.Data.Oracle.OracleCommand();
            this.cmdSelectFDMUHDOCH = new Devart.Data.Oracle.OracleCommand();
            this.cmdUpdateFDMUHDOCH = new Devart.Data.Oracle.OracleCommand();
            this.daFDMUUSTATUT = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmdDeleteFDMUUSTATUT = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertFDMUUSTATUT = new Devart.Data.Oracle.OracleCommand();
            this.cmdSelectFDMUUSTATUT = new Devart.Data.Oracle.OracleCommand();
            this.cmdUpdateFDMUUSTATUT = new Devart.Data.Oracle.OracleCommand();
            this.daFDMUUEMIS = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmdSelectFDMUUEMIS = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertFDMUUEMIS = new Devart.Data.Oracle.OracleCommand();
            this.cmdUpdateFDMUUEMIS = new Devart.Data.Oracle.OracleCommand();
            this.daFDMUUVIPIS = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmdDeleteFDMUUVIPIS = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertFDMUUVIPIS = new Devart.Data.Oracle.OracleCommand();
            this.cmdSelectFDMUUVIPIS = new Devart.Data.Oracle.OracleCommand();
            this.cmdUpdateFDMUUVIPIS = new Devart.Data.Oracle.OracleCommand();
            this.daFDMUUZAST = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmdDeleteFDMUUZAST = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertFDMUUZAST = new Devart.Data.Oracle.OracleCommand();
            this.cmdSelectFDMUUZAST = new Devart.Data.Oracle.OracleCommand();
            this.cmdUpdateFDMUUZAST = new Devart.Data.Oracle.OracleCommand();
            this.daFDMUUGUPR = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmdDeleteFDMUUGUPR = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertFDMUUGUPR = new Devart.Data.Oracle.OracleCommand();
            this.cmdSelectFDMUUGUPR = new Devart.Data.Oracle.OracleCommand();
            this.cmdUpdateFDMUUGUPR = new Devart.Data.Oracle.OracleCommand();
            this.daFDMUUHOLD = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmdDeleteFDMUUHOLD = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertFDMUUHOLD = new Devart.Data.Oracle.OracleCommand();
            this.cmdSelectFDMUUHOLD = new Devart.Data.Oracle.OracleCommand();
            this.cmdUpdateFDMUUHOLD = new Devart.Data.Oracle.OracleCommand();
            this.daFDMUUPUPR = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmdDeleteFDMUUPUPR = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertFDMUUPUPR = new Devart.Data.Oracle.OracleCommand();
            this.cmdSelectFDMUUPUPR = new Devart.Data.Oracle.OracleCommand();
            this.cmdUpdateFDMUUPUPR = new Devart.Data.Oracle.OracleCommand();
            this.cmdDeleteFDMUUEMIS = new Devart.Data.Oracle.OracleCommand();
            this.cmdDeleteOrgFDMUCURFIL = new Devart.Data.Oracle.OracleCommand();
            this.daORGNPF = new Devart.Data.Oracle.OracleDataAdapter();
            this.cmdDeleteORGNPF = new Devart.Data.Oracle.OracleCommand();
            this.cmdInsertORGNPF = new Devart.Data.Oracle.OracleCommand();
            this.cmdSelectORGNPF = new Devart.Data.Oracle.OracleCommand();
            this.cmdUpdateORGNPF = new Devart.Data.Oracle.OracleCommand();
            this.daOrgHistory = new Devart.Data.Oracle.OracleDataAdapter();
            this.oracleDeleteCommand10 = new Devart.Data.Oracle.OracleCommand();
            this.oracleInsertCommand10 = new Devart.Data.Oracle.OracleCommand();
            this.oracleSelectCommand10 = new Devart.Data.Oracle.OracleCommand();
            this.oracleUpdateCommand10 = new Devart.Data.Oracle.OracleCommand();
            this.SuspendLayout();
            // 
            // daOrgForLogin
            // 
            this.daOrgForLogin.SelectCommand = this.oracleCommand9;
            this.daOrgForLogin.UpdateBatchSize = 0;
            // 
            // oracleCommand9
            // 
            this.oracleCommand9.CommandText = resources.GetString("oracleCommand9.CommandText");
            this.oracleCommand9.InitialLobFetchSize = 0;
            this.oracleCommand9.Name = "oracleCommand9";
            this.oracleCommand9.Parameters.Add(new Devart.Data.Oracle.OracleParameter("iduser", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.oracleCommand9.Owner = this;
            // 
            // daOrg
            // 
            this.daOrg.DeleteCommand = this.oracleDeleteCommand6;
            this.daOrg.FillLoadOption = LoadOption.PreserveChanges;
            this.daOrg.InsertCommand = this.oracleInsertCommand6;
            this.daOrg.SelectCommand = this.oracleSelectCommand1;
            this.daOrg.UpdateCommand = this.oracleUpdateCommand6;
            // 
            // oracleDeleteCommand6
            // 
            this.oracleDeleteCommand6.CommandText = "DELETE FROM org\nWHERE CODE = :CODE";
            this.oracleDeleteCommand6.InitialLobFetchSize = 0;
            this.oracleDeleteCommand6.Name = "oracleDeleteCommand6";
            this.oracleDeleteCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleDeleteCommand6.Owner = this;
            // 
            // oracleInsertCommand6
            // 
            this.oracleInsertCommand6.CommandText = resources.GetString("oracleInsertCommand6.CommandText");
            this.oracleInsertCommand6.InitialLobFetchSize = 0;
            this.oracleInsertCommand6.Name = "oracleInsertCommand6";
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDSPR", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDSPR", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FIRM", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FIRM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EDRPOU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDRPOU", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("SHORTNAME", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SHORTNAME", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAME", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("SHORTLAT", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SHORTLAT", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("JUR", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "JUR", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DELETED", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DELETED", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGTAXDATE", Devart.Data.Oracle.OracleDbType.TimeStamp, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGTAXDATE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGTAXNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGTAXNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GETTAXDATE", Devart.Data.Oracle.OracleDbType.TimeStamp, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GETTAXDATE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("INDTAXNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INDTAXNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODENDS", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODENDS", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TAXINSPNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TAXINSPNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("OLDTAXINSP", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OLDTAXINSP", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GOVREG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GOVREG", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GOVREGDATE", Devart.Data.Oracle.OracleDbType.TimeStamp, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GOVREGDATE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GOVREGNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GOVREGNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PROPERTY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PROPERTY", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORGLEGAL", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORGLEGAL", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACTIVITY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTIVITY", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("SUBORD", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SUBORD", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("HIGHEREDRPOU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "HIGHEREDRPOU", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FINANC", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FINANC", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ADMIN", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADMIN", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STATFUND", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATFUND", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ENTQTY", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ENTQTY", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("INSURNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INSURNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("INSURFNDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INSURFNDNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ISSUES", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ISSUES", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("WATER", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WATER", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("UNEMPNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UNEMPNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("KOATYY", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KOATYY", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADINDTAX", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADINDTAX", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADFIO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADFIO", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADTELW", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADTELW", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADTELH", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADTELH", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADTELADD", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADTELADD", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCINDTAX", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCINDTAX", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCFIO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCFIO", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCTELW", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCTELW", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCTELH", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCTELH", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCTELADD", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCTELADD", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("INSURFNDACCNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INSURFNDACCNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("KEY", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KEY", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DATEBEG", Devart.Data.Oracle.OracleDbType.TimeStamp, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEBEG", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FORMPART", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FORMPART", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("OKONX", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OKONX", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDFOLDER", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDFOLDER", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NOTES", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NOTES", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("KVK", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KVK", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("KTVK", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KTVK", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DKUD", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DKUD", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADPOS", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADPOS", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCPOS", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCPOS", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GOVPART", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GOVPART", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("KVED", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KVED", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DEPT", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEPT", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TCDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TCDNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DCZNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DCZNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CATPLATNUM", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CATPLATNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("OSONUM", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OSONUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUDEPT", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUDEPT", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUPILG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUPILG", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFURESP", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFURESP", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FSSNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FSSNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUOTVFIO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUOTVFIO", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUOTVINN", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUOTVINN", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IMGPREDSTAMP", Devart.Data.Oracle.OracleDbType.Blob, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IMGPREDSTAMP", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IMGDIRSIGN", Devart.Data.Oracle.OracleDbType.Blob, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IMGDIRSIGN", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IMGBUHSIGN", Devart.Data.Oracle.OracleDbType.Blob, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IMGBUHSIGN", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BROSPNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BROSPNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MULTISEND", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MULTISEND", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORG_TYPE_TELDANEX", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORG_TYPE_TELDANEX", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PROF_RISK_PCT", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PROF_RISK_PCT", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PROF_RISK", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PROF_RISK", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MAINORGSEND", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAINORGSEND", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MAINORGMAIL", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAINORGMAIL", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MAINORGXCHGSERT", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAINORGXCHGSERT", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DEPTPDR", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEPTPDR", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHILDORGSEND", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BANKFINID", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BANKFINID", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("USESDOMAIL", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("USESHORTCURRENCY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "USESHORTCURRENCY", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ISDEPT", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ISDEPT", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("HIGHERORGNAME", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "HIGHERORGNAME", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BANKFINTYPE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BANKFINTYPE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PFUOGU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PFUOGU", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("RESIDENT", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("VUPL_ZP1", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VUPL_ZP1", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("VUPL_ZP2", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VUPL_ZP2", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TAXINSPNUMFIN", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TAXINSPNUMFIN", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PRINTIMGSIGN", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PRINTIMGSIGN", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("INDFOP", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INDFOP", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("MFOFSS", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MFOFSS", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACCFSS", Devart.Data.Oracle.OracleDbType.VarChar, 200, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCFSS", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NNSIGNERCHECK", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NNSIGNERCHECK", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("AUTOEXPORTPDF", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AUTOEXPORTPDF", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PDFEXPPATH", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PDFEXPPATH", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PDFEXPORTINTERVAL", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PDFEXPORTINTERVAL", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IMGNNSTAMP", Devart.Data.Oracle.OracleDbType.Blob, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IMGNNSTAMP", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("BINARIZEIMG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BINARIZEIMG", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACCNUM_NDS", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCNUM_NDS", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGLIMITHIDE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGLIMITHIDE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("SINGLETAX_GRP", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SINGLETAX_GRP", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FSSTVPNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FSSTVPNUM", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("USE_MAIN_NAME", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "USE_MAIN_NAME", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EXCISESPOILERHIDE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EXCISESPOILERHIDE", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PROCPTAX", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PROCPTAX", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PRINTIMGSTAMP", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PRINTIMGSTAMP", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("RTFSIGNERCHECK", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "RTFSIGNERCHECK", System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand6.UpdatedRowSource = System.Data.UpdateRowSource.None;
            this.oracleInsertCommand6.Owner = this;
            // 
            // oracleSelectCommand1
            // 
            this.oracleSelectCommand1.CommandText = resources.GetString("oracleSelectCommand1.CommandText");
            this.oracleSelectCommand1.InitialLobFetchSize = 0;
            this.oracleSelectCommand1.Name = "oracleSelectCommand1";
            this.oracleSelectCommand1.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.oracleSelectCommand1.Owner = this;
            // 
            // oracleUpdateCommand6
            // 
            this.oracleUpdateCommand6.CommandText = resources.GetString("oracleUpdateCommand6.CommandText");
            this.oracleUpdateCommand6.InitialLobFetchSize = 0;
            this.oracleUpdateCommand6.Name = "oracleUpdateCommand6";
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDSPR", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDSPR", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FIRM", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FIRM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EDRPOU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDRPOU", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("SHORTNAME", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SHORTNAME", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAME", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAME", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("SHORTLAT", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SHORTLAT", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("JUR", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "JUR", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DELETED", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DELETED", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGTAXDATE", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGTAXDATE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGTAXNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGTAXNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GETTAXDATE", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GETTAXDATE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("INDTAXNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INDTAXNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODENDS", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODENDS", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TAXINSPNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TAXINSPNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("OLDTAXINSP", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OLDTAXINSP", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GOVREG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GOVREG", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GOVREGDATE", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GOVREGDATE", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("GOVREGNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GOVREGNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PROPERTY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PROPERTY", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ORGLEGAL", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ORGLEGAL", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACTIVITY", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTIVITY", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("SUBORD", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SUBORD", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("HIGHEREDRPOU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "HIGHEREDRPOU", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FINANC", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FINANC", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ADMIN", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADMIN", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("STATFUND", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATFUND", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ENTQTY", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ENTQTY", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("INSURNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INSURNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("INSURFNDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INSURFNDNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ISSUES", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ISSUES", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("WATER", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WATER", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("UNEMPNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UNEMPNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("KOATYY", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KOATYY", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADINDTAX", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADINDTAX", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADFIO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADFIO", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADTELW", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADTELW", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADTELH", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADTELH", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("LEADTELADD", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LEADTELADD", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCINDTAX", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCINDTAX", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCFIO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCFIO", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCTELW", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCTELW", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCTELH", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCTELH", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CHIEFACCTELADD", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CHIEFACCTELADD", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("INSURFNDACCNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INSURFNDACCNUM", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("KEY", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "KEY", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DATEBEG", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEBEG", System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand6.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FORMPART", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FORMPART", System.Data.DataRowVersion.Current, null));
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
