namespace ZvitServerDataOra {
    using System;

    public partial class OrgDataMgr : ZvitServerData.DisposeBaseControl, ZvitServerData.IOrgData {
        private void InitializeComponentPart5() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgDataMgr));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pCDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CDAT", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pCSUM", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CSUM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VDAT", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPRIM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PRIM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDAT", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ENUM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pZZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZZKPO", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUZAST.Owner = this;
            // 
            // cmdSelectFDMUUZAST
            // 
            this.cmdSelectFDMUUZAST.CommandText = "SELECT FU.*\n FROM FDMU_UZAST FU\nWHERE FU.IDORG = :pIDORG";
            this.cmdSelectFDMUUZAST.InitialLobFetchSize = 0;
            this.cmdSelectFDMUUZAST.Name = "cmdSelectFDMUUZAST";
            this.cmdSelectFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdSelectFDMUUZAST.Owner = this;
            // 
            // cmdUpdateFDMUUZAST
            // 
            this.cmdUpdateFDMUUZAST.CommandText = resources.GetString("cmdUpdateFDMUUZAST.CommandText");
            this.cmdUpdateFDMUUZAST.InitialLobFetchSize = 0;
            this.cmdUpdateFDMUUZAST.Name = "cmdUpdateFDMUUZAST";
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UNPP", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DNUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DDAT", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pZNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZNAM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pZADR", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZADR", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pZSUM", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZSUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PNUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PDAT", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pCNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CNUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pCDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CDAT", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pCSUM", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CSUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VDAT", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPRIM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PRIM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDAT", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ENUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pZZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ZZKPO", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUZAST.Owner = this;
            // 
            // daFDMUUGUPR
            // 
            this.daFDMUUGUPR.DeleteCommand = this.cmdDeleteFDMUUGUPR;
            this.daFDMUUGUPR.FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daFDMUUGUPR.InsertCommand = this.cmdInsertFDMUUGUPR;
            this.daFDMUUGUPR.SelectCommand = this.cmdSelectFDMUUGUPR;
            this.daFDMUUGUPR.UpdateCommand = this.cmdUpdateFDMUUGUPR;
            // 
            // cmdDeleteFDMUUGUPR
            // 
            this.cmdDeleteFDMUUGUPR.CommandText = "DELETE FROM FDMU_UGUPR\nWHERE ID = :pID";
            this.cmdDeleteFDMUUGUPR.InitialLobFetchSize = 0;
            this.cmdDeleteFDMUUGUPR.Name = "cmdDeleteFDMUUGUPR";
            this.cmdDeleteFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
            this.cmdDeleteFDMUUGUPR.Owner = this;
            // 
            // cmdInsertFDMUUGUPR
            // 
            this.cmdInsertFDMUUGUPR.CommandText = resources.GetString("cmdInsertFDMUUGUPR.CommandText");
            this.cmdInsertFDMUUGUPR.InitialLobFetchSize = 0;
            this.cmdInsertFDMUUGUPR.Name = "cmdInsertFDMUUGUPR";
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UNPP", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pBDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BDAT", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DNUM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVART", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VART", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AKOL", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPERC", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PERC", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDAT", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ENUM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRZKPO", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRKODU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRKODU", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRNAM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDERZH", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DERZH", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUMIN", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UMIN", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DTYP", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDTYP", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUGUPR.Owner = this;
            // 
            // cmdSelectFDMUUGUPR
            // 
            this.cmdSelectFDMUUGUPR.CommandText = "SELECT FU.*\n FROM FDMU_UGUPR FU\nWHERE FU.IDORG = :pIDORG";
            this.cmdSelectFDMUUGUPR.InitialLobFetchSize = 0;
            this.cmdSelectFDMUUGUPR.Name = "cmdSelectFDMUUGUPR";
            this.cmdSelectFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdSelectFDMUUGUPR.Owner = this;
            // 
            // cmdUpdateFDMUUGUPR
            // 
            this.cmdUpdateFDMUUGUPR.CommandText = resources.GetString("cmdUpdateFDMUUGUPR.CommandText");
            this.cmdUpdateFDMUUGUPR.InitialLobFetchSize = 0;
            this.cmdUpdateFDMUUGUPR.Name = "cmdUpdateFDMUUGUPR";
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UNPP", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pBDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BDAT", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DNUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVART", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VART", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AKOL", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPERC", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PERC", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDAT", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ENUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRZKPO", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRKODU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRKODU", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRNAM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDERZH", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DERZH", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUMIN", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UMIN", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DTYP", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDTYP", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUGUPR.Owner = this;
            // 
            // daFDMUUHOLD
            // 
            this.daFDMUUHOLD.DeleteCommand = this.cmdDeleteFDMUUHOLD;
            this.daFDMUUHOLD.FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daFDMUUHOLD.InsertCommand = this.cmdInsertFDMUUHOLD;
            this.daFDMUUHOLD.SelectCommand = this.cmdSelectFDMUUHOLD;
            this.daFDMUUHOLD.UpdateCommand = this.cmdUpdateFDMUUHOLD;
            // 
            // cmdDeleteFDMUUHOLD
            // 
            this.cmdDeleteFDMUUHOLD.CommandText = "DELETE FROM FDMU_UHOLD\nWHERE ID = :pID";
            this.cmdDeleteFDMUUHOLD.InitialLobFetchSize = 0;
            this.cmdDeleteFDMUUHOLD.Name = "cmdDeleteFDMUUHOLD";
            this.cmdDeleteFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
            this.cmdDeleteFDMUUHOLD.Owner = this;
            // 
            // cmdInsertFDMUUHOLD
            // 
            this.cmdInsertFDMUUHOLD.CommandText = resources.GetString("cmdInsertFDMUUHOLD.CommandText");
            this.cmdInsertFDMUUHOLD.InitialLobFetchSize = 0;
            this.cmdInsertFDMUUHOLD.Name = "cmdInsertFDMUUHOLD";
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UNPP", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pBDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BDAT", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DNUM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVART", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VART", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AKOL", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPERC", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PERC", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDAT", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ENUM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRZKPO", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRKODU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRKODU", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRNAM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDERZH", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DERZH", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUMIN", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UMIN", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DTYP", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pHOBYZ", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "HOBYZ", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDTYP", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUHOLD.Owner = this;
            // 
            // cmdSelectFDMUUHOLD
            // 
            this.cmdSelectFDMUUHOLD.CommandText = "SELECT FU.*\n FROM FDMU_UHOLD FU\nWHERE FU.IDORG = :pIDORG";
            this.cmdSelectFDMUUHOLD.InitialLobFetchSize = 0;
            this.cmdSelectFDMUUHOLD.Name = "cmdSelectFDMUUHOLD";
            this.cmdSelectFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdSelectFDMUUHOLD.Owner = this;
            // 
            // cmdUpdateFDMUUHOLD
            // 
            this.cmdUpdateFDMUUHOLD.CommandText = resources.GetString("cmdUpdateFDMUUHOLD.CommandText");
            this.cmdUpdateFDMUUHOLD.InitialLobFetchSize = 0;
            this.cmdUpdateFDMUUHOLD.Name = "cmdUpdateFDMUUHOLD";
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UNPP", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pBDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BDAT", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DNUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVART", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VART", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AKOL", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPERC", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PERC", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDAT", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ENUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRZKPO", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRKODU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRKODU", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRNAM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDERZH", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DERZH", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUMIN", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UMIN", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DTYP", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pHOBYZ", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "HOBYZ", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDTYP", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUHOLD.Owner = this;
            // 
            // daFDMUUPUPR
            // 
            this.daFDMUUPUPR.DeleteCommand = this.cmdDeleteFDMUUPUPR;
            this.daFDMUUPUPR.FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daFDMUUPUPR.InsertCommand = this.cmdInsertFDMUUPUPR;
            this.daFDMUUPUPR.SelectCommand = this.cmdSelectFDMUUPUPR;
            this.daFDMUUPUPR.UpdateCommand = this.cmdUpdateFDMUUPUPR;
            // 
            // cmdDeleteFDMUUPUPR
            // 
            this.cmdDeleteFDMUUPUPR.CommandText = "DELETE FROM FDMU_UPUPR\nWHERE ID = :pID";
            this.cmdDeleteFDMUUPUPR.InitialLobFetchSize = 0;
            this.cmdDeleteFDMUUPUPR.Name = "cmdDeleteFDMUUPUPR";
            this.cmdDeleteFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
            this.cmdDeleteFDMUUPUPR.Owner = this;
            // 
            // cmdInsertFDMUUPUPR
            // 
            this.cmdInsertFDMUUPUPR.CommandText = resources.GetString("cmdInsertFDMUUPUPR.CommandText");
            this.cmdInsertFDMUUPUPR.InitialLobFetchSize = 0;
            this.cmdInsertFDMUUPUPR.Name = "cmdInsertFDMUUPUPR";
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UNPP", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pBDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BDAT", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DNUM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVART", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VART", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AKOL", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPERC", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PERC", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDAT", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ENUM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRZKPO", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRKODU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRKODU", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRNAM", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDERZH", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DERZH", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUMIN", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UMIN", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DTYP", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDTYP", System.Data.DataRowVersion.Current, null));
            this.cmdInsertFDMUUPUPR.Owner = this;
            // 
            // cmdSelectFDMUUPUPR
            // 
            this.cmdSelectFDMUUPUPR.CommandText = "SELECT FU.*\n FROM FDMU_UPUPR FU\nWHERE FU.IDORG = :pIDORG";
            this.cmdSelectFDMUUPUPR.InitialLobFetchSize = 0;
            this.cmdSelectFDMUUPUPR.Name = "cmdSelectFDMUUPUPR";
            this.cmdSelectFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdSelectFDMUUPUPR.Owner = this;
            // 
            // cmdUpdateFDMUUPUPR
            // 
            this.cmdUpdateFDMUUPUPR.CommandText = resources.GetString("cmdUpdateFDMUUPUPR.CommandText");
            this.cmdUpdateFDMUUPUPR.InitialLobFetchSize = 0;
            this.cmdUpdateFDMUUPUPR.Name = "cmdUpdateFDMUUPUPR";
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUNPP", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UNPP", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pBDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "BDAT", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDNUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DNUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pVART", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VART", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pAKOL", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AKOL", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pPERC", Devart.Data.Oracle.OracleDbType.Double, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PERC", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDAT", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDAT", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pENUM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ENUM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRZKPO", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRZKPO", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRKODU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRKODU", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUPRNAM", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPRNAM", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDERZH", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DERZH", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pUMIN", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UMIN", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DTYP", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pEDTYP", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDTYP", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateFDMUUPUPR.Owner = this;
            // 
            // cmdDeleteFDMUUEMIS
            // 
            this.cmdDeleteFDMUUEMIS.CommandText = "DELETE FROM FDMU_UEMIS\nWHERE ID = :pID";
            this.cmdDeleteFDMUUEMIS.InitialLobFetchSize = 0;
            this.cmdDeleteFDMUUEMIS.Name = "cmdDeleteFDMUUEMIS";
            this.cmdDeleteFDMUUEMIS.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pID", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
            this.cmdDeleteFDMUUEMIS.Owner = this;
            // 
            // cmdDeleteOrgFDMUCURFIL
            // 
            this.cmdDeleteOrgFDMUCURFIL.CommandText = "DELETE FROM FDMU_CUR_FIL\nWHERE IDORG = :pIDORG";
            this.cmdDeleteOrgFDMUCURFIL.InitialLobFetchSize = 0;
            this.cmdDeleteOrgFDMUCURFIL.Name = "cmdDeleteOrgFDMUCURFIL";
            this.cmdDeleteOrgFDMUCURFIL.Parameters.Add(new Devart.Data.Oracle.OracleParameter("pIDORG", Devart.Data.Oracle.OracleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdDeleteOrgFDMUCURFIL.Owner = this;
            // 
            // daORGNPF
            // 
            this.daORGNPF.DeleteCommand = this.cmdDeleteORGNPF;
            this.daORGNPF.FillLoadOption = System.Data.LoadOption.PreserveChanges;
            this.daORGNPF.InsertCommand = this.cmdInsertORGNPF;
            this.daORGNPF.SelectCommand = this.cmdSelectORGNPF;
            this.daORGNPF.UpdateCommand = this.cmdUpdateORGNPF;
            // 
            // cmdDeleteORGNPF
            // 
            this.cmdDeleteORGNPF.CommandText = "DELETE FROM ORGNPF WHERE CODE = :CODE";
            this.cmdDeleteORGNPF.InitialLobFetchSize = 0;
            this.cmdDeleteORGNPF.Name = "cmdDeleteORGNPF";
            this.cmdDeleteORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("CODE", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", System.Data.DataRowVersion.Current, null));
            this.cmdDeleteORGNPF.Owner = this;
            // 
            // cmdInsertORGNPF
            // 
            this.cmdInsertORGNPF.CommandText = resources.GetString("cmdInsertORGNPF.CommandText");
            this.cmdInsertORGNPF.InitialLobFetchSize = 0;
            this.cmdInsertORGNPF.Name = "cmdInsertORGNPF";
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDORG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAMENPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAMENPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EDRPOUNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDRPOUNPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ADRNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADRNPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TELCODENPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TELCODENPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TELNUMNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TELNUMNPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FAXNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FAXNPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EMAILNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EMAILNPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("WEBSITENPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WEBSITENPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGNUMFU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGNUMFU", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DATEREGFU", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEREGFU", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGNUMDRFU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGNUMDRFU", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDKVED", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDKVED", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDBANK", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDBANK", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACCNUMNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCNUMNPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DATEREGNPF", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEREGNPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("SNREGNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SNREGNPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FROMREGNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FROMREGNPF", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("PIBMNG", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PIBMNG", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IPNMNG", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IPNMNG", System.Data.DataRowVersion.Current, null));
            this.cmdInsertORGNPF.Owner = this;
            // 
            // cmdSelectORGNPF
            // 
            this.cmdSelectORGNPF.CommandText = resources.GetString("cmdSelectORGNPF.CommandText");
            this.cmdSelectORGNPF.InitialLobFetchSize = 0;
            this.cmdSelectORGNPF.Name = "cmdSelectORGNPF";
            this.cmdSelectORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDORG", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", System.Data.DataRowVersion.Current, null));
            this.cmdSelectORGNPF.Owner = this;
            // 
            // cmdUpdateORGNPF
            // 
            this.cmdUpdateORGNPF.CommandText = resources.GetString("cmdUpdateORGNPF.CommandText");
            this.cmdUpdateORGNPF.InitialLobFetchSize = 0;
            this.cmdUpdateORGNPF.Name = "cmdUpdateORGNPF";
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("NAMENPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NAMENPF", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EDRPOUNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDRPOUNPF", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ADRNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADRNPF", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TELCODENPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TELCODENPF", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("TELNUMNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TELNUMNPF", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("FAXNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FAXNPF", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("EMAILNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EMAILNPF", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("WEBSITENPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WEBSITENPF", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGNUMFU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGNUMFU", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("DATEREGFU", Devart.Data.Oracle.OracleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEREGFU", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("REGNUMDRFU", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "REGNUMDRFU", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDKVED", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDKVED", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("IDBANK", Devart.Data.Oracle.OracleDbType.Number, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDBANK", System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ACCNUMNPF", Devart.Data.Oracle.OracleDbType.VarChar, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCNUMNPF", System.Data.DataRowVersion.Current, null));
        }
    }
}
