namespace ZvitServerDataFB
{
    partial class DepartmentMgr
    {
        /// <summary> 
        ///Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter1 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter2 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter3 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter4 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter5 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter6 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter7 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter8 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter9 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter10 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter11 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter12 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter13 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter14 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            this.daDepartment = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.fbCommand4 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand2 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand1 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.fbCommand3 = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.SuspendLayout();
            // 
            // daDepartment
            // 
            this.daDepartment.DeleteCommand = this.fbCommand4;
            this.daDepartment.InsertCommand = this.fbCommand2;
            this.daDepartment.SelectCommand = this.fbCommand1;
            this.daDepartment.UpdateCommand = this.fbCommand3;
            // 
            // fbCommand4
            // 
            this.fbCommand4.CommandText = "DELETE FROM HBDEPART WHERE CODE = @CODE";
            this.fbCommand4.CommandTimeout = 30;
            fbParameter1.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter1.ParameterName = "CODE";
            fbParameter1.SourceColumn = "CODE";
            fbParameter1.SourceVersion = System.Data.DataRowVersion.Original;
            this.fbCommand4.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter1});
            // 
            // fbCommand2
            // 
            this.fbCommand2.CommandText = "INSERT INTO HBDEPART (CODE, DEPCODE, IDORG, NUM, NAME, COMMENT) VALUES(@CODE, @DEP" +
    "CODE, @IDORG, @NUM, @NAME, @COMMENT)";
            this.fbCommand2.CommandTimeout = 30;
            fbParameter2.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter2.ParameterName = "CODE";
            fbParameter2.SourceColumn = "CODE";
            fbParameter3.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter3.ParameterName = "DEPCODE";
            fbParameter3.SourceColumn = "DEPCODE";
            fbParameter4.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter4.ParameterName = "IDORG";
            fbParameter4.SourceColumn = "IDORG";
            fbParameter5.ParameterName = "NUM";
            fbParameter5.SourceColumn = "NUM";
            fbParameter6.ParameterName = "NAME";
            fbParameter6.SourceColumn = "NAME";
            fbParameter7.ParameterName = "COMMENT";
            fbParameter7.SourceColumn = "COMMENT";
            this.fbCommand2.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter2,
            fbParameter3,
            fbParameter4,
            fbParameter5,
            fbParameter6,
            fbParameter7});
            // 
            // fbCommand1
            // 
            this.fbCommand1.CommandText = "SELECT CODE, DEPCODE, NUM, NAME, COMMENT, IDORG FROM HBDEPART \r\nWHERE IDORG = @ID" +
    "ORG";
            this.fbCommand1.CommandTimeout = 30;
            fbParameter8.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter8.ParameterName = "IDORG";
            fbParameter8.SourceColumn = "IDORG";
            this.fbCommand1.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter8});
            // 
            // fbCommand3
            // 
            this.fbCommand3.CommandText = "UPDATE HBDEPART SET DEPCODE=@DEPCODE, IDORG=@IDORG, NUM=@NUM, NAME=@NAME, COMMEN" +
    "T=@COMMENT\r\nWHERE CODE=@CODE";
            this.fbCommand3.CommandTimeout = 30;
            fbParameter9.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter9.ParameterName = "CODE";
            fbParameter9.SourceColumn = "CODE";
            fbParameter10.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter10.ParameterName = "DEPCODE";
            fbParameter10.SourceColumn = "DEPCODE";
            fbParameter11.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter11.ParameterName = "IDORG";
            fbParameter11.SourceColumn = "IDORG";
            fbParameter12.ParameterName = "NUM";
            fbParameter12.SourceColumn = "NUM";
            fbParameter13.ParameterName = "NAME";
            fbParameter13.SourceColumn = "NAME";
            fbParameter14.ParameterName = "COMMENT";
            fbParameter14.SourceColumn = "COMMENT";
            this.fbCommand3.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter9,
            fbParameter10,
            fbParameter11,
            fbParameter12,
            fbParameter13,
            fbParameter14});
            // 
            // DepartmentMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DepartmentMgr";
            this.ResumeLayout(false);
        }

        #endregion

        private FirebirdSql.Data.FirebirdClient.FbDataAdapter daDepartment;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand4;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand2;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand1;
        private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand3;
    }
}
