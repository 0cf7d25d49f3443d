namespace ZvitServerDataFB 
{
    public partial class OrgDataMgr : ZvitServerData.DisposeBaseControl, ZvitServerData.IOrgData
    {

        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgDataMgr));
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter10 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter11 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter12 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter13 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter14 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter15 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter16 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter17 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter18 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter19 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter20 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter21 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter22 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter23 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter24 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter25 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter26 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter27 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter28 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter29 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter30 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter31 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter32 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter33 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter34 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter35 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter36 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter37 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter38 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter39 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter40 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter41 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter42 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter43 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter44 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter45 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            // 
            // fbParameter10
            // 
            fbParameter10.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter10.ParameterName = "CODE";
            fbParameter10.SourceColumn = "CODE";
            // 
            // fbParameter11
            // 
            fbParameter11.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter11.ParameterName = "IDLICENSE";
            fbParameter11.SourceColumn = "IDLICENSE";
            // 
            // fbParameter12
            // 
            fbParameter12.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter12.ParameterName = "IDKVED";
            fbParameter12.SourceColumn = "IDKVED";
            // 
            // fbCommand14
            // 
            this.fbCommand14.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter10,
            fbParameter11,
            fbParameter12});
            // 
            // daOrgHistory
            // 
            this.daOrgHistory.DeleteCommand = this.fbCommand18;
            this.daOrgHistory.InsertCommand = this.fbCommand16;
            this.daOrgHistory.SelectCommand = this.fbCommand15;
            this.daOrgHistory.UpdateCommand = this.fbCommand17;
            // 
            // fbCommand18
            // 
            this.fbCommand18.CommandText = "DELETE FROM \"ORGHISTORY\" WHERE ((\"CODE\" = @Original_CODE))";
            this.fbCommand18.CommandTimeout = 30;
            // 
            // fbParameter13
            // 
            fbParameter13.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter13.ParameterName = "@Original_CODE";
            fbParameter13.Size = 4;
            fbParameter13.SourceColumn = "CODE";
            fbParameter13.SourceVersion = System.Data.DataRowVersion.Original;
            fbParameter13.Value = resources.GetObject("fbParameter813.Value");
            this.fbCommand18.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter13});
            // 
            // fbCommand16
            // 
            this.fbCommand16.CommandText = resources.GetString("fbCommand16.CommandText");
            this.fbCommand16.CommandTimeout = 30;
            // 
            // fbParameter14
            // 
            fbParameter14.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter14.ParameterName = "@CODE";
            fbParameter14.Size = 4;
            fbParameter14.SourceColumn = "CODE";
            fbParameter14.Value = resources.GetObject("fbParameter814.Value");
            // 
            // fbParameter15
            // 
            fbParameter15.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter15.ParameterName = "@IDORG";
            fbParameter15.Size = 4;
            fbParameter15.SourceColumn = "IDORG";
            fbParameter15.Value = resources.GetObject("fbParameter815.Value");
            // 
            // fbParameter16
            // 
            fbParameter16.ParameterName = "@EDRPOU";
            fbParameter16.Size = 12;
            fbParameter16.SourceColumn = "EDRPOU";
            fbParameter16.Value = resources.GetObject("fbParameter816.Value");
            // 
            // fbParameter17
            // 
            fbParameter17.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
            fbParameter17.ParameterName = "@UPDATEDATE";
            fbParameter17.Size = 8;
            fbParameter17.SourceColumn = "UPDATEDATE";
            fbParameter17.Value = resources.GetObject("fbParameter817.Value");
            // 
            // fbParameter18
            // 
            fbParameter18.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
            fbParameter18.ParameterName = "@DATEFROM";
            fbParameter18.Size = 4;
            fbParameter18.SourceColumn = "DATEFROM";
            fbParameter18.Value = resources.GetObject("fbParameter818.Value");
            // 
            // fbParameter19
            // 
            fbParameter19.ParameterName = "@DEPT";
            fbParameter19.Size = 4;
            fbParameter19.SourceColumn = "DEPT";
            fbParameter19.Value = resources.GetObject("fbParameter819.Value");
            // 
            // fbParameter20
            // 
            fbParameter20.ParameterName = "@LONGNAME";
            fbParameter20.Size = 200;
            fbParameter20.SourceColumn = "LONGNAME";
            fbParameter20.Value = resources.GetObject("fbParameter820.Value");
            // 
            // fbParameter21
            // 
            fbParameter21.ParameterName = "@SHORTNAME";
            fbParameter21.Size = 100;
            fbParameter21.SourceColumn = "SHORTNAME";
            fbParameter21.Value = resources.GetObject("fbParameter821.Value");
            // 
            // fbParameter22
            // 
            fbParameter22.ParameterName = "@INDTAXNUM";
            fbParameter22.Size = 20;
            fbParameter22.SourceColumn = "INDTAXNUM";
            fbParameter22.Value = resources.GetObject("fbParameter822.Value");
            // 
            // fbParameter23
            // 
            fbParameter23.ParameterName = "@FULLADDR";
            fbParameter23.Size = 250;
            fbParameter23.SourceColumn = "FULLADDR";
            fbParameter23.Value = resources.GetObject("fbParameter823.Value");
            // 
            // fbParameter24
            // 
            fbParameter24.ParameterName = "@TEL";
            fbParameter24.Size = 30;
            fbParameter24.SourceColumn = "TEL";
            fbParameter24.Value = resources.GetObject("fbParameter824.Value");
            // 
            // fbParameter25
            // 
            fbParameter25.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter25.ParameterName = "@STATUS";
            fbParameter25.Size = 2;
            fbParameter25.SourceColumn = "STATUS";
            fbParameter25.Value = resources.GetObject("fbParameter825.Value");
            // 
            // fbParameter26
            // 
            fbParameter26.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter26.ParameterName = "@SENDSTT";
            fbParameter26.Size = 2;
            fbParameter26.SourceColumn = "SENDSTT";
            fbParameter26.Value = resources.GetObject("fbParameter826.Value");
            // 
            // fbParameter27
            // 
            fbParameter27.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
            fbParameter27.ParameterName = "@ADDDATE";
            fbParameter27.Size = 8;
            fbParameter27.SourceColumn = "ADDDATE";
            fbParameter27.Value = resources.GetObject("fbParameter827.Value");
            // 
            // fbParameter28
            // 
            fbParameter28.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter28.ParameterName = "@CURRENTREC";
            fbParameter28.Size = 2;
            fbParameter28.SourceColumn = "CURRENTREC";
            fbParameter28.Value = resources.GetObject("fbParameter828.Value");
            // 
            // fbCommand16
            // 
            this.fbCommand16.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter14,
            fbParameter15,
            fbParameter16,
            fbParameter17,
            fbParameter18,
            fbParameter19,
            fbParameter20,
            fbParameter21,
            fbParameter22,
            fbParameter23,
            fbParameter24,
            fbParameter25,
            fbParameter26,
            fbParameter27,
            fbParameter28});
            // 
            // fbCommand15
            // 
            this.fbCommand15.CommandText = "SELECT * FROM ORGHISTORY WHERE IDORG = @IDORG";
            this.fbCommand15.CommandTimeout = 30;
            // 
            // fbParameter29
            // 
            fbParameter29.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.BigInt;
            fbParameter29.ParameterName = "IDORG";
            this.fbCommand15.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter29});
            // 
            // fbCommand17
            // 
            this.fbCommand17.CommandText = resources.GetString("fbCommand17.CommandText");
            this.fbCommand17.CommandTimeout = 30;
            // 
            // fbParameter30
            // 
            fbParameter30.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter30.ParameterName = "@CODE";
            fbParameter30.Size = 4;
            fbParameter30.SourceColumn = "CODE";
            fbParameter30.Value = resources.GetObject("fbParameter830.Value");
            // 
            // fbParameter31
            // 
            fbParameter31.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter31.ParameterName = "@IDORG";
            fbParameter31.Size = 4;
            fbParameter31.SourceColumn = "IDORG";
            fbParameter31.Value = resources.GetObject("fbParameter831.Value");
            // 
            // fbParameter32
            // 
            fbParameter32.ParameterName = "@EDRPOU";
            fbParameter32.Size = 12;
            fbParameter32.SourceColumn = "EDRPOU";
            fbParameter32.Value = resources.GetObject("fbParameter832.Value");
            // 
            // fbParameter33
            // 
            fbParameter33.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
            fbParameter33.ParameterName = "@UPDATEDATE";
            fbParameter33.Size = 8;
            fbParameter33.SourceColumn = "UPDATEDATE";
            fbParameter33.Value = resources.GetObject("fbParameter833.Value");
            // 
            // fbParameter34
            // 
            fbParameter34.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
            fbParameter34.ParameterName = "@DATEFROM";
            fbParameter34.Size = 4;
            fbParameter34.SourceColumn = "DATEFROM";
            fbParameter34.Value = resources.GetObject("fbParameter834.Value");
            // 
            // fbParameter35
            // 
            fbParameter35.ParameterName = "@DEPT";
            fbParameter35.Size = 4;
            fbParameter35.SourceColumn = "DEPT";
            fbParameter35.Value = resources.GetObject("fbParameter835.Value");
            // 
            // fbParameter36
            // 
            fbParameter36.ParameterName = "@LONGNAME";
            fbParameter36.Size = 200;
            fbParameter36.SourceColumn = "LONGNAME";
            fbParameter36.Value = resources.GetObject("fbParameter836.Value");
            // 
            // fbParameter37
            // 
            fbParameter37.ParameterName = "@SHORTNAME";
            fbParameter37.Size = 100;
            fbParameter37.SourceColumn = "SHORTNAME";
            fbParameter37.Value = resources.GetObject("fbParameter837.Value");
            // 
            // fbParameter38
            // 
            fbParameter38.ParameterName = "@INDTAXNUM";
            fbParameter38.Size = 20;
            fbParameter38.SourceColumn = "INDTAXNUM";
            fbParameter38.Value = resources.GetObject("fbParameter838.Value");
            // 
            // fbParameter39
            // 
            fbParameter39.ParameterName = "@FULLADDR";
            fbParameter39.Size = 250;
            fbParameter39.SourceColumn = "FULLADDR";
            fbParameter39.Value = resources.GetObject("fbParameter839.Value");
            // 
            // fbParameter40
            // 
            fbParameter40.ParameterName = "@TEL";
            fbParameter40.Size = 30;
            fbParameter40.SourceColumn = "TEL";
            fbParameter40.Value = resources.GetObject("fbParameter840.Value");
            // 
            // fbParameter41
            // 
            fbParameter41.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter41.ParameterName = "@STATUS";
            fbParameter41.Size = 2;
            fbParameter41.SourceColumn = "STATUS";
            fbParameter41.Value = resources.GetObject("fbParameter841.Value");
            // 
            // fbParameter42
            // 
            fbParameter42.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter42.ParameterName = "@SENDSTT";
            fbParameter42.Size = 2;
            fbParameter42.SourceColumn = "SENDSTT";
            fbParameter42.Value = resources.GetObject("fbParameter842.Value");
            // 
            // fbParameter43
            // 
            fbParameter43.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
            fbParameter43.ParameterName = "@ADDDATE";
            fbParameter43.Size = 8;
            fbParameter43.SourceColumn = "ADDDATE";
            fbParameter43.Value = resources.GetObject("fbParameter843.Value");
            // 
            // fbParameter44
            // 
            fbParameter44.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter44.ParameterName = "@CURRENTREC";
            fbParameter44.Size = 2;
            fbParameter44.SourceColumn = "CURRENTREC";
            fbParameter44.Value = resources.GetObject("fbParameter844.Value");
            // 
            // fbParameter45
            // 
            fbParameter45.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter45.ParameterName = "@Original_CODE";
            fbParameter45.Size = 4;
            fbParameter45.SourceColumn = "CODE";
            fbParameter45.SourceVersion = System.Data.DataRowVersion.Original;
            fbParameter45.Value = resources.GetObject("fbParameter845.Value");
            // 
            // fbCommand17
            // 
            this.fbCommand17.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter30,
            fbParameter31,
            fbParameter32,
            fbParameter33,
            fbParameter34,
            fbParameter35,
            fbParameter36,
            fbParameter37,
            fbParameter38,
            fbParameter39,
            fbParameter40,
            fbParameter41,
            fbParameter42,
            fbParameter43,
            fbParameter44,
            fbParameter45});
            // 
            // OrgDataMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OrgDataMgr";
            this.ResumeLayout(false);
        }
    }
}
