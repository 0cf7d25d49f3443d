namespace ZvitServerDataOra {
    
    
    public partial class OrgDataMgr : global::ZvitServerData.DisposeBaseControl, ZvitServerData.IOrgData {

        /// <summary>
        ///Commands configuration
        ///</summary>
        private void InitializeComponentPart6() {
            global::System.ComponentModel.ComponentResourceManager resources = (new global::System.ComponentModel.ComponentResourceManager(typeof(OrgDataMgr)));
            this.cmdUpdateORGNPF.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("DATEREGNPF", global::Devart.Data.Oracle.OracleDbType.Date, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEREGNPF", global::System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("SNREGNPF", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SNREGNPF", global::System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("FROMREGNPF", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FROMREGNPF", global::System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("PIBMNG", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PIBMNG", global::System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("IPNMNG", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IPNMNG", global::System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("CODE", global::Devart.Data.Oracle.OracleDbType.Number, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", global::System.Data.DataRowVersion.Current, null));
            this.cmdUpdateORGNPF.Owner = this;
            // 
            // daOrgHistory
            // 
            this.daOrgHistory.DeleteCommand = this.oracleDeleteCommand10;
            this.daOrgHistory.InsertCommand = this.oracleInsertCommand10;
            this.daOrgHistory.SelectCommand = this.oracleSelectCommand10;
            this.daOrgHistory.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "ORGHISTORY", new global::System.Data.Common.DataColumnMapping[] {
            new global::System.Data.Common.DataColumnMapping("CODE", "CODE"),
            new global::System.Data.Common.DataColumnMapping("IDORG", "IDORG"),
            new global::System.Data.Common.DataColumnMapping("EDRPOU", "EDRPOU"),
            new global::System.Data.Common.DataColumnMapping("UPDATEDATE", "UPDATEDATE"),
            new global::System.Data.Common.DataColumnMapping("DATEFROM", "DATEFROM"),
            new global::System.Data.Common.DataColumnMapping("DEPT", "DEPT"),
            new global::System.Data.Common.DataColumnMapping("LONGNAME", "LONGNAME"),
            new global::System.Data.Common.DataColumnMapping("SHORTNAME", "SHORTNAME"),
            new global::System.Data.Common.DataColumnMapping("INDTAXNUM", "INDTAXNUM"),
            new global::System.Data.Common.DataColumnMapping("FULLADDR", "FULLADDR"),
            new global::System.Data.Common.DataColumnMapping("TEL", "TEL"),
            new global::System.Data.Common.DataColumnMapping("STATUS", "STATUS")})});
            this.daOrgHistory.UpdateCommand = this.oracleUpdateCommand10;
            // 
            // oracleDeleteCommand10
            // 
            this.oracleDeleteCommand10.CommandText = "DELETE FROM ORGHISTORY WHERE ((CODE = :Original_CODE))";
            this.oracleDeleteCommand10.InitialLobFetchSize = 0;
            this.oracleDeleteCommand10.Name = "oracleDeleteCommand10";
            this.oracleDeleteCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("Original_CODE", global::Devart.Data.Oracle.OracleDbType.Double, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", global::System.Data.DataRowVersion.Original, null));
            this.oracleDeleteCommand10.UpdatedRowSource = global::System.Data.UpdateRowSource.None;
            this.oracleDeleteCommand10.Owner = this;
            // 
            // oracleInsertCommand10
            // 
            this.oracleInsertCommand10.CommandText = resources.GetString("oracleInsertCommand10.CommandText");
            this.oracleInsertCommand10.InitialLobFetchSize = 0;
            this.oracleInsertCommand10.Name = "oracleInsertCommand10";
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("CODE", global::Devart.Data.Oracle.OracleDbType.Double, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("IDORG", global::Devart.Data.Oracle.OracleDbType.Double, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("EDRPOU", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDRPOU", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("UPDATEDATE", global::Devart.Data.Oracle.OracleDbType.TimeStamp, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPDATEDATE", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("DATEFROM", global::Devart.Data.Oracle.OracleDbType.Date, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEFROM", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("DEPT", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEPT", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("LONGNAME", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LONGNAME", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("SHORTNAME", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SHORTNAME", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("INDTAXNUM", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INDTAXNUM", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("FULLADDR", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FULLADDR", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("TEL", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TEL", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("STATUS", global::Devart.Data.Oracle.OracleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATUS", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("SENDSTT", global::Devart.Data.Oracle.OracleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SENDSTT", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("ADDDATE", global::Devart.Data.Oracle.OracleDbType.TimeStamp, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADDDATE", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("CURRENTREC", global::Devart.Data.Oracle.OracleDbType.Number, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CURRENTREC", global::System.Data.DataRowVersion.Current, null));
            this.oracleInsertCommand10.UpdatedRowSource = global::System.Data.UpdateRowSource.None;
            this.oracleInsertCommand10.Owner = this;
            // 
            // oracleSelectCommand10
            // 
            this.oracleSelectCommand10.CommandText = "SELECT * FROM ORGHISTORY WHERE IDORG = :IDORG";
            this.oracleSelectCommand10.InitialLobFetchSize = 0;
            this.oracleSelectCommand10.Name = "oracleSelectCommand10";
            this.oracleSelectCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("IDORG", global::Devart.Data.Oracle.OracleDbType.Number, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "", global::System.Data.DataRowVersion.Current, null));
            this.oracleSelectCommand10.Owner = this;
            // 
            // oracleUpdateCommand10
            // 
            this.oracleUpdateCommand10.CommandText = resources.GetString("oracleUpdateCommand10.CommandText");
            this.oracleUpdateCommand10.InitialLobFetchSize = 0;
            this.oracleUpdateCommand10.Name = "oracleUpdateCommand10";
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("CODE", global::Devart.Data.Oracle.OracleDbType.Double, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("IDORG", global::Devart.Data.Oracle.OracleDbType.Double, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "IDORG", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("EDRPOU", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EDRPOU", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("UPDATEDATE", global::Devart.Data.Oracle.OracleDbType.TimeStamp, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPDATEDATE", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("DATEFROM", global::Devart.Data.Oracle.OracleDbType.Date, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DATEFROM", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("DEPT", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DEPT", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("LONGNAME", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LONGNAME", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("SHORTNAME", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SHORTNAME", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("INDTAXNUM", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "INDTAXNUM", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("FULLADDR", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "FULLADDR", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("TEL", global::Devart.Data.Oracle.OracleDbType.VarChar, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TEL", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("STATUS", global::Devart.Data.Oracle.OracleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "STATUS", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("SENDSTT", global::Devart.Data.Oracle.OracleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SENDSTT", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("ADDDATE", global::Devart.Data.Oracle.OracleDbType.TimeStamp, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADDDATE", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("CURRENTREC", global::Devart.Data.Oracle.OracleDbType.Number, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CURRENTREC", global::System.Data.DataRowVersion.Current, null));
            this.oracleUpdateCommand10.Parameters.Add(new global::Devart.Data.Oracle.OracleParameter("Original_CODE", global::Devart.Data.Oracle.OracleDbType.Double, 0, global::System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CODE", global::System.Data.DataRowVersion.Original, null));
            this.oracleUpdateCommand10.UpdatedRowSource = global::System.Data.UpdateRowSource.None;
            this.oracleUpdateCommand10.Owner = this;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OrgDataMgr";
            this.Size = new global::System.Drawing.Size(216, 79);
            this.ResumeLayout(false);
        }
    }
}
