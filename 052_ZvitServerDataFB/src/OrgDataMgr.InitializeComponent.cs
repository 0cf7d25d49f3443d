// OrgDataMgr.cs
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZvitData;
using ZvitInterface;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;
using System.Data.Common;

namespace ZvitServerDataFB
{
    public partial class OrgDataMgr : DisposeBaseControl, IOrgData
    {
        /// <summary>
        /// Builds Firebird adapters whose select, insert, update and delete commands bind
        /// parameters to same-named row columns, with 30-second timeouts; selects filter by
        /// organisation CODE, and the trailing Part2–Part7 calls finish configuring.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgDataMgr));
            this.daOrgFnd = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteOrgFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertOrgFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectOrgFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateOrgFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daOrgAdrFnd = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteOrgAdrFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertOrgAdrFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectOrgAdrFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateOrgAdrFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daOrgTel = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteOrgTel = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertOrgTel = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectOrgTel = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateOrgTel = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daOrgTelFnd = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteOrgTelFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertOrgTelFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectOrgTelFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateOrgTelFnd = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daOrg = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteOrg = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertOrg = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectOrg = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateOrg = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daOrgBank = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteOrgBank = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertOrgBank = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectOrgBank = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateOrgBank = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daOrgAdr = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteOrgAdr = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertOrgAdr = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectOrgAdr = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateOrgAdr = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdGetHBKOATURow = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daHBLicense = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.fbCommand4 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand2 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand1 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand3 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daHBLICCON = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.fbCommand8 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand6 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand5 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand7 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daFDMU = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteOrgFDMU = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertOrgFDMU = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectOrgFDMU = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateOrgFDMU = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daFDMUCURFIL = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteOrgFDMUCURFIL = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertOrgFDMUCURFIL = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectOrgFDMUCURFIL = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateOrgFDMUCURFIL = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daFDMUUCHRED = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmsDeleteFDMUUCHRED = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertFDMUUCHRED = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectFDMUUCHRED = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmsUpdateFDMUUCHRED = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daFDMUHDOCH = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteFDMUHDOCH = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertFDMUHDOCH = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectFDMUHDOCH = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateFDMUHDOCH = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daFDMUUSTATUT = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteFDMUUSTATUT = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertFDMUUSTATUT = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectFDMUUSTATUT = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateFDMUUSTATUT = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daFDMUUEMIS = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteFDMUUEMIS = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertFDMUUEMIS = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectFDMUUEMIS = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateFDMUUEMIS = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daFDMUUVIPIS = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteMUUVIPIS = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertFDMUUVIPIS = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectFDMUUVIPIS = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateFDMUUVIPIS = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbDataAdapter1 = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdSelectFDMUUZAST = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daFDMUUZAST = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteFDMUUZAST = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertFDMUUZAST = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateFDMUUZAST = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daFDMUUGUPR = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteFDMUUGUPR = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertFDMUUGUPR = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectFDMUUGUPR = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateFDMUUGUPR = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daFDMUUHOLD = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteFDMUUHOLD = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertFDMUUHOLD = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectFDMUUHOLD = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateFDMUUHOLD = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daFDMUUPUPR = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteFDMUUPUPR = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertFDMUUPUPR = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectFDMUUPUPR = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateFDMUUPUPR = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daORGNPF = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteORGNPF = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertORGNPF = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectORGNPF = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateORGNPF = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand9 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand10 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand11 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand12 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand13 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand14 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daOrgHistory = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.fbCommand18 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand16 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand15 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand17 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.SuspendLayout();


            // 
            // daOrgFnd
            // 
            this.daOrgFnd.DeleteCommand = this.cmdDeleteOrgFnd;
            this.daOrgFnd.InsertCommand = this.cmdInsertOrgFnd;
            this.daOrgFnd.SelectCommand = this.cmdSelectOrgFnd;
            this.daOrgFnd.UpdateCommand = this.cmdUpdateOrgFnd;
            // 
            // cmdDeleteOrgFnd
            // 
            this.cmdDeleteOrgFnd.CommandText = "DELETE FROM ORGFND WHERE CODE = @CODE";
            this.cmdDeleteOrgFnd.CommandTimeout = 30;
            this.cmdDeleteOrgFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE")});
            // 
            // cmdInsertOrgFnd
            // 
            this.cmdInsertOrgFnd.CommandText = "INSERT INTO ORGFND(CODE, ORG, TYPE, STATSUM, CURR, NAME, EDRPOU) VALUES(@CODE, @OR" +
                "G, @TYPE,  @STATSUM, @CURR,  @NAME,  @EDRPOU)";
            this.cmdInsertOrgFnd.CommandTimeout = 30;
            this.cmdInsertOrgFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("ORG", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "ORG"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("TYPE", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, "TYPE"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("STATSUM", FirebirdSql.Data.FirebirdClient.FbDbType.Numeric, 0, "STATSUM"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("CURR", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CURR"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "NAME", SourceColumn = "NAME" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "EDRPOU", SourceColumn = "EDRPOU" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE")});
            // 
            // cmdSelectOrgFnd
            // 
            this.cmdSelectOrgFnd.CommandText = "SELECT f.*, c.NAME as CURRNAME FROM ORGFND f LEFT JOIN HBCURRENCY c ON c.NUM = f." +
                "CURR WHERE ORG = @CODE";
            this.cmdSelectOrgFnd.CommandTimeout = 30;
            this.cmdSelectOrgFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer)});
            // 
            // cmdUpdateOrgFnd
            // 
            this.cmdUpdateOrgFnd.CommandText = "UPDATE ORGFND SET ORG = @ORG,  TYPE = @TYPE,  STATSUM = @STATSUM,  CURR = @CURR,  " +
                "NAME = @NAME, EDRPOU = @EDRPOU WHERE CODE = @CODE";
            this.cmdUpdateOrgFnd.CommandTimeout = 30;
            this.cmdUpdateOrgFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("ORG", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "ORG"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("TYPE", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, "TYPE"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("STATSUM", FirebirdSql.Data.FirebirdClient.FbDbType.Numeric, 0, "STATSUM"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("CURR", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CURR"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "NAME", SourceColumn = "NAME" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "EDRPOU", SourceColumn = "EDRPOU" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE")});
            // 
            // daOrgAdrFnd
            // 
            this.daOrgAdrFnd.DeleteCommand = this.cmdDeleteOrgAdrFnd;
            this.daOrgAdrFnd.InsertCommand = this.cmdInsertOrgAdrFnd;
            this.daOrgAdrFnd.SelectCommand = this.cmdSelectOrgAdrFnd;
            this.daOrgAdrFnd.UpdateCommand = this.cmdUpdateOrgAdrFnd;
            // 
            // cmdDeleteOrgAdrFnd
            // 
            this.cmdDeleteOrgAdrFnd.CommandText = "DELETE FROM ORGADR WHERE CODE = @CODE";
            this.cmdDeleteOrgAdrFnd.CommandTimeout = 30;
            this.cmdDeleteOrgAdrFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE")});
            // 
            // cmdInsertOrgAdrFnd
            // 
            this.cmdInsertOrgAdrFnd.CommandText = resources.GetString("cmdInsertOrgAdrFnd.CommandText");
            this.cmdInsertOrgAdrFnd.CommandTimeout = 30;
            this.cmdInsertOrgAdrFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("ORGFND", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "ORGFND"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("COUNTRY", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "COUNTRY"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("JUR", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, "JUR"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("REGION", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "REGION"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("AREA", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "AREA"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("LOCALITY", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "LOCALITY"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("DISTRICT", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "DISTRICT"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("STREET", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "STREET"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("STREETCAT", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "STREETCAT"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "ZIP", SourceColumn = "ZIP" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "BUILDNUM", SourceColumn = "BUILDNUM" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "BUILDLETTER", SourceColumn = "BUILDLETTER" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "CORPSNUM", SourceColumn = "CORPSNUM" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "APARTNUM", SourceColumn = "APARTNUM" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "EMAIL", SourceColumn = "EMAIL" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "WWW", SourceColumn = "WWW" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "ADDADDR", SourceColumn = "ADDADDR" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "TRUNK", SourceColumn = "TRUNK" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("APARTTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "APARTTYPE"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "CITYTYPE", SourceColumn = "CITYTYPE" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "FULLORGADR", SourceColumn = "FULLORGADR" }});
            // 
            // cmdSelectOrgAdrFnd
            // 
            this.cmdSelectOrgAdrFnd.CommandText = resources.GetString("cmdSelectOrgAdrFnd.CommandText");
            this.cmdSelectOrgAdrFnd.CommandTimeout = 30;
            this.cmdSelectOrgAdrFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer)});
            // 
            // cmdUpdateOrgAdrFnd
            // 
            this.cmdUpdateOrgAdrFnd.CommandText = resources.GetString("cmdUpdateOrgAdrFnd.CommandText");
            this.cmdUpdateOrgAdrFnd.CommandTimeout = 30;
            this.cmdUpdateOrgAdrFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("ORGFND", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "ORGFND"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("COUNTRY", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "COUNTRY"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("JUR", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, "JUR"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("REGION", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "REGION"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("AREA", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "AREA"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("LOCALITY", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "LOCALITY"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("DISTRICT", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "DISTRICT"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("STREET", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "STREET"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("STREETCAT", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "STREETCAT"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "BUILDNUM", SourceColumn = "BUILDNUM" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "BUILDLETTER", SourceColumn = "BUILDLETTER" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "CORPSNUM", SourceColumn = "CORPSNUM" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "APARTNUM", SourceColumn = "APARTNUM" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "EMAIL", SourceColumn = "EMAIL" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "WWW", SourceColumn = "WWW" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "ADDADDR", SourceColumn = "ADDADDR" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "ZIP", SourceColumn = "ZIP" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "TRUNK", SourceColumn = "TRUNK" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("APARTTYPE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "APARTTYPE"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "CITYTYPE", SourceColumn = "CITYTYPE" },
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "FULLORGADR", SourceColumn = "FULLORGADR" }});
            this.daOrgTel.DeleteCommand = this.cmdDeleteOrgTel;
            this.daOrgTel.InsertCommand = this.cmdInsertOrgTel;
            this.daOrgTel.SelectCommand = this.cmdSelectOrgTel;
            this.daOrgTel.UpdateCommand = this.cmdUpdateOrgTel;
            // 
            // cmdDeleteOrgTel
            // 
            this.cmdDeleteOrgTel.CommandText = "DELETE FROM ORGADRTEL WHERE CODE = @CODE";
            this.cmdDeleteOrgTel.CommandTimeout = 30;
            this.cmdDeleteOrgTel.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE")});
            // 
            // cmdInsertOrgTel
            // 
            this.cmdInsertOrgTel.CommandText = "INSERT INTO ORGADRTEL (CODE, ORGADR, FAX, TELNUM, CITYCODE) VALUES(@CODE, @ORGADR," +
                " @FAX, @TELNUM, @CITYCODE)";
            this.cmdInsertOrgTel.CommandTimeout = 30;
            this.cmdInsertOrgTel.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("ORGADR", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "ORGADR"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("FAX", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, "FAX"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "TELNUM", SourceColumn = "TELNUM" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "CITYCODE", SourceColumn = "CITYCODE" }});
            // 
            // cmdSelectOrgTel
            // 
            this.cmdSelectOrgTel.CommandText = "SELECT * FROM ORGADRTEL WHERE ORGADR IN (SELECT CODE FROM ORGADR  WHERE ORG = @CO" +
                "DE)";
            this.cmdSelectOrgTel.CommandTimeout = 30;
            this.cmdSelectOrgTel.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer)});
            // 
            // cmdUpdateOrgTel
            // 
            this.cmdUpdateOrgTel.CommandText = "UPDATE ORGADRTEL SET FAX = @FAX, TELNUM = @TELNUM, CITYCODE=@CITYCODE WHERE CODE " +
                "= @CODE";
            this.cmdUpdateOrgTel.CommandTimeout = 30;
            this.cmdUpdateOrgTel.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("FAX", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, "FAX"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "TELNUM", SourceColumn = "TELNUM" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "CITYCODE", SourceColumn = "CITYCODE" }});
            // 
            // daOrgTelFnd
            // 
            this.daOrgTelFnd.DeleteCommand = this.cmdDeleteOrgTelFnd;
            this.daOrgTelFnd.InsertCommand = this.cmdInsertOrgTelFnd;
            this.daOrgTelFnd.SelectCommand = this.cmdSelectOrgTelFnd;
            this.daOrgTelFnd.UpdateCommand = this.cmdUpdateOrgTelFnd;
            // 
            // cmdDeleteOrgTelFnd
            // 
            this.cmdDeleteOrgTelFnd.CommandText = "DELETE FROM ORGADRTEL WHERE CODE = @CODE";
            this.cmdDeleteOrgTelFnd.CommandTimeout = 30;
            this.cmdDeleteOrgTelFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE")});
            // 
            // cmdInsertOrgTelFnd
            // 
            this.cmdInsertOrgTelFnd.CommandText = "INSERT INTO ORGADRTEL(CODE, ORGADR, FAX, TELNUM, CITYCODE) VALUES(@CODE, @ORGADR," +
                " @FAX, @TELNUM, @CITYCODE)";
            this.cmdInsertOrgTelFnd.CommandTimeout = 30;
            this.cmdInsertOrgTelFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("ORGADR", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "ORGADR"),
            new FirebirdSql.Data.FirebirdClient.FbParameter("FAX", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, "FAX"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "TELNUM", SourceColumn = "TELNUM" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "CITYCODE", SourceColumn = "CITYCODE" }});
            // 
            // cmdSelectOrgTelFnd
            // 
            this.cmdSelectOrgTelFnd.CommandText = "SELECT * FROM ORGADRTEL WHERE ORGADR IN (SELECT CODE FROM ORGADR  WHERE ORGFND IN" +
                " (SELECT CODE FROM ORGFND WHERE ORG = @CODE))";
            this.cmdSelectOrgTelFnd.CommandTimeout = 30;
            this.cmdSelectOrgTelFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer)});
            // 
            // cmdUpdateOrgTelFnd
            // 
            this.cmdUpdateOrgTelFnd.CommandText = "UPDATE ORGADRTEL SET FAX = @FAX, TELNUM = @TELNUM, CITYCODE=@CITYCODE WHERE CODE " +
                "= @CODE";
            this.cmdUpdateOrgTelFnd.CommandTimeout = 30;
            this.cmdUpdateOrgTelFnd.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("FAX", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, "FAX"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "TELNUM", SourceColumn = "TELNUM" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE"),
            new FirebirdSql.Data.FirebirdClient.FbParameter { ParameterName = "CITYCODE", SourceColumn = "CITYCODE" }});
            // 
            // daOrg
            // 
            this.daOrg.DeleteCommand = this.cmdDeleteOrg;
            this.daOrg.FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daOrg.InsertCommand = this.cmdInsertOrg;
            this.daOrg.SelectCommand = this.cmdSelectOrg;
            this.daOrg.UpdateCommand = this.cmdUpdateOrg;
            this.daOrg.RowUpdated += new System.EventHandler<FirebirdSql.Data.FirebirdClient.FbRowUpdatedEventArgs>(this.daOrg_RowUpdated);
            // 
            // cmdDeleteOrg
            // 
            this.cmdDeleteOrg.CommandText = "DELETE FROM ORG WHERE CODE =@CODE";
            this.cmdDeleteOrg.CommandTimeout = 30;
            this.cmdDeleteOrg.Parameters.AddRange(new System.Data.Common.DbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, "CODE")});

            // 
            // cmdInsertOrg
            // 
            this.cmdInsertOrg.CommandText = resources.GetString("cmdInsertOrg.CommandText");
            this.cmdInsertOrg.CommandTimeout = 30;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
    }
}
