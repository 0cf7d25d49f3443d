namespace ZvitServerDataFB
{
    public partial class OrgDataMgr : global::ZvitServerData.DisposeBaseControl, global::ZvitServerData.IOrgData {
        
        private void InitializeComponentPart4() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgDataMgr));
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter139 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter140 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter141 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter142 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter143 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter144 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter145 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter146 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter147 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter148 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter149 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter150 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter151 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter152 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter153 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter154 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter155 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter156 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter157 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter158 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter159 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter160 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter161 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter162 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter163 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter164 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter165 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter166 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter167 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter168 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter169 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter170 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter171 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter172 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter173 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter174 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter175 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter176 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter177 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter178 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter179 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter180 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter181 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter182 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter183 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter184 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter185 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter186 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter187 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter188 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter189 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter190 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter191 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter192 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter193 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter194 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter195 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter196 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter197 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter198 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter199 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter200 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter201 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter202 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter203 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter204 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter205 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter206 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter207 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter208 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter209 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter210 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter211 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter212 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter213 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter214 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter215 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter216 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter217 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter218 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter219 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter220 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter221 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter222 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter223 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter224 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter225 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter226 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter227 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter228 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter229 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter230 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter231 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter232 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter233 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter234 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter235 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter236 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter237 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter238 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter239 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter240 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter241 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter242 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter243 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter244 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter245 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter246 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter247 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter248 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter249 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter250 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter251 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter252 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter253 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter254 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter255 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter256 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter257 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter258 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter259 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter260 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter261 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter262 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter263 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter264 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter265 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter266 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter267 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter268 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter269 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter270 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter271 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter272 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter273 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter274 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter275 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter276 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter277 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter278 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter279 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter280 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter281 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			FirebirdSql.Data.FirebirdClient.FbParameter fbParameter282 = new FirebirdSql.Data.FirebirdClient.FbParameter();
			// 
			// fbParameter139
			// 
			fbParameter139.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter139.ParameterName = "ORG";
			fbParameter139.SourceColumn = "ORG";
			// 
			// fbParameter140
			// 
			fbParameter140.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter140.ParameterName = "COUNTRY";
			fbParameter140.SourceColumn = "COUNTRY";
			// 
			// fbParameter141
			// 
			fbParameter141.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
			fbParameter141.ParameterName = "JUR";
			fbParameter141.SourceColumn = "JUR";
			// 
			// fbParameter142
			// 
			fbParameter142.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter142.ParameterName = "REGION";
			fbParameter142.SourceColumn = "REGION";
			// 
			// fbParameter143
			// 
			fbParameter143.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter143.ParameterName = "AREA";
			fbParameter143.SourceColumn = "AREA";
			// 
			// fbParameter144
			// 
			fbParameter144.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter144.ParameterName = "LOCALITY";
			fbParameter144.SourceColumn = "LOCALITY";
			// 
			// fbParameter145
			// 
			fbParameter145.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter145.ParameterName = "DISTRICT";
			fbParameter145.SourceColumn = "DISTRICT";
			// 
			// fbParameter146
			// 
			fbParameter146.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter146.ParameterName = "STREET";
			fbParameter146.SourceColumn = "STREET";
			// 
			// fbParameter147
			// 
			fbParameter147.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter147.ParameterName = "STREETCAT";
			fbParameter147.SourceColumn = "STREETCAT";
			// 
			// fbParameter148
			// 
			fbParameter148.ParameterName = "BUILDNUM";
			fbParameter148.SourceColumn = "BUILDNUM";
			// 
			// fbParameter149
			// 
			fbParameter149.ParameterName = "BUILDLETTER";
			fbParameter149.SourceColumn = "BUILDLETTER";
			// 
			// fbParameter150
			// 
			fbParameter150.ParameterName = "CORPSNUM";
			fbParameter150.SourceColumn = "CORPSNUM";
			// 
			// fbParameter151
			// 
			fbParameter151.ParameterName = "APARTNUM";
			fbParameter151.SourceColumn = "APARTNUM";
			// 
			// fbParameter152
			// 
			fbParameter152.ParameterName = "EMAIL";
			fbParameter152.SourceColumn = "EMAIL";
			// 
			// fbParameter153
			// 
			fbParameter153.ParameterName = "WWW";
			fbParameter153.SourceColumn = "WWW";
			// 
			// fbParameter154
			// 
			fbParameter154.ParameterName = "ADDADDR";
			fbParameter154.SourceColumn = "ADDADDR";
			// 
			// fbParameter155
			// 
			fbParameter155.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter155.ParameterName = "CODE";
			fbParameter155.SourceColumn = "CODE";
			// 
			// fbParameter156
			// 
			fbParameter156.ParameterName = "ZIP";
			fbParameter156.SourceColumn = "ZIP";
			// 
			// fbParameter157
			// 
			fbParameter157.ParameterName = "TRUNK";
			fbParameter157.SourceColumn = "TRUNK";
			// 
			// fbParameter158
			// 
			fbParameter158.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter158.ParameterName = "APARTTYPE";
			fbParameter158.SourceColumn = "APARTTYPE";
			// 
			// fbParameter159
			// 
			fbParameter159.ParameterName = "CITYTYPE";
			fbParameter159.SourceColumn = "CITYTYPE";
			// 
			// fbParameter160
			// 
			fbParameter160.ParameterName = "FULLORGADR";
			fbParameter160.SourceColumn = "FULLORGADR";
			// 
			// fbParameter161
			// 
			fbParameter161.ParameterName = "STREET_NAME";
			fbParameter161.SourceColumn = "STREET_NAME";
			// 
			// cmdUpdateOrgAdr
			// 
			this.cmdUpdateOrgAdr.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter139,
            fbParameter140,
            fbParameter141,
            fbParameter142,
            fbParameter143,
            fbParameter144,
            fbParameter145,
            fbParameter146,
            fbParameter147,
            fbParameter148,
            fbParameter149,
            fbParameter150,
            fbParameter151,
            fbParameter152,
            fbParameter153,
            fbParameter154,
            fbParameter155,
            fbParameter156,
            fbParameter157,
            fbParameter158,
            fbParameter159,
            fbParameter160,
            fbParameter161});
			// 
			// cmdGetHBKOATURow
			// 
			this.cmdGetHBKOATURow.CommandText = "SELECT NAME  FROM HBKOATUU WHERE NUM = @pNum";
			this.cmdGetHBKOATURow.CommandTimeout = 30;
			// 
			// fbParameter162
			// 
			fbParameter162.ParameterName = "pNum";
			fbParameter162.SourceColumn = "NUM";
			// 
			// cmdGetHBKOATURow
			// 
			this.cmdGetHBKOATURow.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter162});
			// 
			// daHBLicense
			// 
			this.daHBLicense.DeleteCommand = this.fbCommand4;
			this.daHBLicense.InsertCommand = this.fbCommand2;
			this.daHBLicense.SelectCommand = this.fbCommand1;
			this.daHBLicense.UpdateCommand = this.fbCommand3;
			// 
			// fbCommand4
			// 
			this.fbCommand4.CommandText = "DELETE FROM HBLICENSE WHERE CODE = @CODE";
			this.fbCommand4.CommandTimeout = 30;
			// 
			// fbParameter163
			// 
			fbParameter163.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter163.ParameterName = "CODE";
			fbParameter163.SourceColumn = "CODE";
			// 
			// fbCommand4
			// 
			this.fbCommand4.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter163});
			// 
			// fbCommand2
			// 
			this.fbCommand2.CommandText = "INSERT INTO HBLICENSE (CODE, IDORG, NUM, DATEBEG, DATEEND)\r\nVALUES (@CODE, @IDORG, @NUM, @DATEBEG, @DATEEND)";
			this.fbCommand2.CommandTimeout = 30;
			// 
			// fbParameter164
			// 
			fbParameter164.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter164.ParameterName = "CODE";
			fbParameter164.SourceColumn = "CODE";
			// 
			// fbParameter165
			// 
			fbParameter165.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter165.ParameterName = "IDORG";
			fbParameter165.SourceColumn = "IDORG";
			// 
			// fbParameter166
			// 
			fbParameter166.ParameterName = "NUM";
			fbParameter166.SourceColumn = "NUM";
			// 
			// fbParameter167
			// 
			fbParameter167.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter167.ParameterName = "DATEBEG";
			fbParameter167.SourceColumn = "DATEBEG";
			// 
			// fbParameter168
			// 
			fbParameter168.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter168.ParameterName = "DATEEND";
			fbParameter168.SourceColumn = "DATEEND";
			// 
			// fbCommand2
			// 
			this.fbCommand2.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter164,
            fbParameter165,
            fbParameter166,
            fbParameter167,
            fbParameter168});
			// 
			// fbCommand1
			// 
			this.fbCommand1.CommandText = "SELECT CODE, IDORG, NUM, DATEBEG, DATEEND FROM HBLICENSE \r\nWHERE IDORG = @IDORG";
			this.fbCommand1.CommandTimeout = 30;
			// 
			// fbParameter169
			// 
			fbParameter169.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter169.ParameterName = "IDORG";
			fbParameter169.SourceColumn = "IDORG";
			// 
			// fbCommand1
			// 
			this.fbCommand1.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter169});
			// 
			// fbCommand3
			// 
			this.fbCommand3.CommandText = "UPDATE HBLICENSE SET \r\nIDORG = @IDORG,\r\nNUM = @NUM,\r\nDATEBEG = @DATEBEG,\r\nDATEEND = @DATEEND\r\nWHERE CODE = @CODE";
			this.fbCommand3.CommandTimeout = 30;
			// 
			// fbParameter170
			// 
			fbParameter170.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter170.ParameterName = "CODE";
			fbParameter170.SourceColumn = "CODE";
			// 
			// fbParameter171
			// 
			fbParameter171.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter171.ParameterName = "IDORG";
			fbParameter171.SourceColumn = "IDORG";
			// 
			// fbParameter172
			// 
			fbParameter172.ParameterName = "NUM";
			fbParameter172.SourceColumn = "NUM";
			// 
			// fbParameter173
			// 
			fbParameter173.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter173.ParameterName = "DATEBEG";
			fbParameter173.SourceColumn = "DATEBEG";
			// 
			// fbParameter174
			// 
			fbParameter174.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter174.ParameterName = "DATEEND";
			fbParameter174.SourceColumn = "DATEEND";
			// 
			// fbCommand3
			// 
			this.fbCommand3.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter170,
            fbParameter171,
            fbParameter172,
            fbParameter173,
            fbParameter174});
			// 
			// daHBLICCON
			// 
			this.daHBLICCON.DeleteCommand = this.fbCommand8;
			this.daHBLICCON.InsertCommand = this.fbCommand6;
			this.daHBLICCON.SelectCommand = this.fbCommand5;
			this.daHBLICCON.UpdateCommand = this.fbCommand7;
			// 
			// fbCommand8
			// 
			this.fbCommand8.CommandText = "DELETE FROM HBLICCON WHERE CODE = @CODE";
			this.fbCommand8.CommandTimeout = 30;
			// 
			// fbParameter175
			// 
			fbParameter175.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter175.ParameterName = "CODE";
			fbParameter175.SourceColumn = "CODE";
			// 
			// fbCommand8
			// 
			this.fbCommand8.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter175});
			// 
			// fbCommand6
			// 
			this.fbCommand6.CommandText = "INSERT INTO HBLICCON (CODE, IDLICENSE, IDKVED) VALUES (@CODE, @IDLICENSE, @IDKVED" +
                ")";
			this.fbCommand6.CommandTimeout = 30;
			// 
			// fbParameter176
			// 
			fbParameter176.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter176.ParameterName = "CODE";
			fbParameter176.SourceColumn = "CODE";
			// 
			// fbParameter177
			// 
			fbParameter177.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter177.ParameterName = "IDLICENSE";
			fbParameter177.SourceColumn = "IDLICENSE";
			// 
			// fbParameter178
			// 
			fbParameter178.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter178.ParameterName = "IDKVED";
			fbParameter178.SourceColumn = "IDKVED";
			// 
			// fbCommand6
			// 
			this.fbCommand6.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter176,
            fbParameter177,
            fbParameter178});
			// 
			// fbCommand5
			// 
			this.fbCommand5.CommandText = resources.GetString("fbCommand5.CommandText");
			this.fbCommand5.CommandTimeout = 30;
			// 
			// fbParameter179
			// 
			fbParameter179.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter179.ParameterName = "IDORG";
			fbParameter179.SourceColumn = "IDORG";
			// 
			// fbCommand5
			// 
			this.fbCommand5.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter179});
			// 
			// fbCommand7
			// 
			this.fbCommand7.CommandText = "UPDATE HBLICCON SET\r\nIDLICENSE = @IDLICENSE,\r\nIDKVED = @IDKVED\r\nWHERE CODE = @CODE";
			this.fbCommand7.CommandTimeout = 30;
			// 
			// fbParameter180
			// 
			fbParameter180.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter180.ParameterName = "CODE";
			fbParameter180.SourceColumn = "CODE";
			// 
			// fbParameter181
			// 
			fbParameter181.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter181.ParameterName = "IDLICENSE";
			fbParameter181.SourceColumn = "IDLICENSE";
			// 
			// fbParameter182
			// 
			fbParameter182.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter182.ParameterName = "IDKVED";
			fbParameter182.SourceColumn = "IDKVED";
			// 
			// fbCommand7
			// 
			this.fbCommand7.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter180,
            fbParameter181,
            fbParameter182});
			// 
			// daFDMU
			// 
			this.daFDMU.DeleteCommand = this.cmdDeleteOrgFDMU;
			this.daFDMU.InsertCommand = this.cmdInsertOrgFDMU;
			this.daFDMU.SelectCommand = this.cmdSelectOrgFDMU;
			this.daFDMU.UpdateCommand = this.cmdUpdateOrgFDMU;
			// 
			// cmdDeleteOrgFDMU
			// 
			this.cmdDeleteOrgFDMU.CommandText = "DELETE FROM FDMU_CP WHERE IDORG = @IDORG";
			this.cmdDeleteOrgFDMU.CommandTimeout = 30;
			// 
			// fbParameter183
			// 
			fbParameter183.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter183.ParameterName = "IDORG";
			fbParameter183.SourceColumn = "IDORG";
			// 
			// cmdDeleteOrgFDMU
			// 
			this.cmdDeleteOrgFDMU.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter183});
			// 
			// cmdInsertOrgFDMU
			// 
			this.cmdInsertOrgFDMU.CommandText = "INSERT INTO FDMU_CP (IDORG)   VALUES (@IDORG)";
			this.cmdInsertOrgFDMU.CommandTimeout = 30;
			// 
			// fbParameter184
			// 
			fbParameter184.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter184.ParameterName = "IDORG";
			fbParameter184.SourceColumn = "IDORG";
			// 
			// cmdInsertOrgFDMU
			// 
			this.cmdInsertOrgFDMU.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter184});
			// 
			// cmdSelectOrgFDMU
			// 
			this.cmdSelectOrgFDMU.CommandText = "SELECT F.* FROM FDMU_CP F WHERE F.IDORG = @IDORG";
			this.cmdSelectOrgFDMU.CommandTimeout = 30;
			// 
			// fbParameter185
			// 
			fbParameter185.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter185.ParameterName = "IDORG";
			fbParameter185.SourceColumn = "IDORG";
			// 
			// cmdSelectOrgFDMU
			// 
			this.cmdSelectOrgFDMU.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter185});
			// 
			// cmdUpdateOrgFDMU
			// 
			this.cmdUpdateOrgFDMU.CommandText = resources.GetString("cmdUpdateOrgFDMU.CommandText");
			this.cmdUpdateOrgFDMU.CommandTimeout = 30;
			// 
			// fbParameter186
			// 
			fbParameter186.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter186.ParameterName = "IDORG";
			fbParameter186.SourceColumn = "IDORG";
			// 
			// fbParameter187
			// 
			fbParameter187.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter187.ParameterName = "TYPEORG";
			fbParameter187.SourceColumn = "TYPEORG";
			// 
			// fbParameter188
			// 
			fbParameter188.ParameterName = "ZKPO";
			fbParameter188.SourceColumn = "ZKPO";
			// 
			// fbParameter189
			// 
			fbParameter189.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter189.ParameterName = "POGOD";
			fbParameter189.SourceColumn = "POGOD";
			// 
			// fbParameter190
			// 
			fbParameter190.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter190.ParameterName = "IS_BALANC";
			fbParameter190.SourceColumn = "IS_BALANC";
			// 
			// fbParameter191
			// 
			fbParameter191.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter191.ParameterName = "ARCHIVE";
			fbParameter191.SourceColumn = "ARCHIVE";
			// 
			// fbParameter192
			// 
			fbParameter192.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter192.ParameterName = "STRATEG";
			fbParameter192.SourceColumn = "STRATEG";
			// 
			// fbParameter193
			// 
			fbParameter193.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter193.ParameterName = "STATE_ST_DATE";
			fbParameter193.SourceColumn = "STATE_ST_DATE";
			// 
			// fbParameter194
			// 
			fbParameter194.ParameterName = "STATE_ST_NO";
			fbParameter194.SourceColumn = "STATE_ST_NO";
			// 
			// fbParameter195
			// 
			fbParameter195.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter195.ParameterName = "MONOPOLIST";
			fbParameter195.SourceColumn = "MONOPOLIST";
			// 
			// fbParameter196
			// 
			fbParameter196.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter196.ParameterName = "STATE_MON_DATE";
			fbParameter196.SourceColumn = "STATE_MON_DATE";
			// 
			// fbParameter197
			// 
			fbParameter197.ParameterName = "STATE_MON_NO";
			fbParameter197.SourceColumn = "STATE_MON_NO";
			// 
			// fbParameter198
			// 
			fbParameter198.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter198.ParameterName = "ISMAL";
			fbParameter198.SourceColumn = "ISMAL";
			// 
			// fbParameter199
			// 
			fbParameter199.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter199.ParameterName = "BUDJ";
			fbParameter199.SourceColumn = "BUDJ";
			// 
			// fbParameter200
			// 
			fbParameter200.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter200.ParameterName = "STATE_PR";
			fbParameter200.SourceColumn = "STATE_PR";
			// 
			// fbParameter201
			// 
			fbParameter201.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter201.ParameterName = "STATE_BANKRUPT";
			fbParameter201.SourceColumn = "STATE_BANKRUPT";
			// 
			// fbParameter202
			// 
			fbParameter202.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter202.ParameterName = "STATE_BUNKRUPT_DATE";
			fbParameter202.SourceColumn = "STATE_BUNKRUPT_DATE";
			// 
			// fbParameter203
			// 
			fbParameter203.ParameterName = "STATE_BUNKRUPT_NO";
			fbParameter203.SourceColumn = "STATE_BUNKRUPT_NO";
			// 
			// fbParameter204
			// 
			fbParameter204.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter204.ParameterName = "STATE_BANKRUPT_PRO";
			fbParameter204.SourceColumn = "STATE_BANKRUPT_PRO";
			// 
			// fbParameter205
			// 
			fbParameter205.ParameterName = "CHANGESTATUS";
			fbParameter205.SourceColumn = "CHANGESTATUS";
			// 
			// fbParameter206
			// 
			fbParameter206.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter206.ParameterName = "ISOREND";
			fbParameter206.SourceColumn = "ISOREND";
			// 
			// fbParameter207
			// 
			fbParameter207.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter207.ParameterName = "ISOREN2";
			fbParameter207.SourceColumn = "ISOREN2";
			// 
			// fbParameter208
			// 
			fbParameter208.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter208.ParameterName = "ISREZID";
			fbParameter208.SourceColumn = "ISREZID";
			// 
			// fbParameter209
			// 
			fbParameter209.ParameterName = "KPD";
			fbParameter209.SourceColumn = "KPD";
			// 
			// fbParameter210
			// 
			fbParameter210.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double;
			fbParameter210.ParameterName = "KPDPREC";
			fbParameter210.SourceColumn = "KPDPREC";
			// 
			// fbParameter211
			// 
			fbParameter211.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double;
			fbParameter211.ParameterName = "KPDVAL";
			fbParameter211.SourceColumn = "KPDVAL";
			// 
			// fbParameter212
			// 
			fbParameter212.ParameterName = "PLUS_DOCUM";
			fbParameter212.SourceColumn = "PLUS_DOCUM";
			// 
			// fbParameter213
			// 
			fbParameter213.ParameterName = "PLUS_REZON";
			fbParameter213.SourceColumn = "PLUS_REZON";
			// 
			// fbParameter214
			// 
			fbParameter214.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter214.ParameterName = "PLUS_DATE";
			fbParameter214.SourceColumn = "PLUS_DATE";
			// 
			// fbParameter215
			// 
			fbParameter215.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double;
			fbParameter215.ParameterName = "SIZEDERGPART";
			fbParameter215.SourceColumn = "SIZEDERGPART";
			// 
			// fbParameter216
			// 
			fbParameter216.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter216.ParameterName = "NOMAINO";
			fbParameter216.SourceColumn = "NOMAINO";
			// 
			// fbParameter217
			// 
			fbParameter217.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double;
			fbParameter217.ParameterName = "ZEM_DIL";
			fbParameter217.SourceColumn = "ZEM_DIL";
			// 
			// fbParameter218
			// 
			fbParameter218.ParameterName = "DOC_ZEM";
			fbParameter218.SourceColumn = "DOC_ZEM";
			// 
			// fbParameter219
			// 
			fbParameter219.ParameterName = "SERIA_ZEM";
			fbParameter219.SourceColumn = "SERIA_ZEM";
			// 
			// fbParameter220
			// 
			fbParameter220.ParameterName = "ORDER_ZEM";
			fbParameter220.SourceColumn = "ORDER_ZEM";
			// 
			// fbParameter221
			// 
			fbParameter221.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter221.ParameterName = "DATE_ZEM";
			fbParameter221.SourceColumn = "DATE_ZEM";
			// 
			// fbParameter222
			// 
			fbParameter222.ParameterName = "ORGAN_ZEM";
			fbParameter222.SourceColumn = "ORGAN_ZEM";
			// 
			// fbParameter223
			// 
			fbParameter223.ParameterName = "MAIN_ZKPO";
			fbParameter223.SourceColumn = "MAIN_ZKPO";
			// 
			// fbParameter224
			// 
			fbParameter224.ParameterName = "MAIN_NAM";
			fbParameter224.SourceColumn = "MAIN_NAM";
			// 
			// fbParameter225
			// 
			fbParameter225.ParameterName = "NAM";
			fbParameter225.SourceColumn = "NAM";
			// 
			// fbParameter226
			// 
			fbParameter226.ParameterName = "NAM_DKS";
			fbParameter226.SourceColumn = "NAM_DKS";
			// 
			// fbParameter227
			// 
			fbParameter227.ParameterName = "IND";
			fbParameter227.SourceColumn = "IND";
			// 
			// fbParameter228
			// 
			fbParameter228.ParameterName = "ADR";
			fbParameter228.SourceColumn = "ADR";
			// 
			// fbParameter229
			// 
			fbParameter229.ParameterName = "KODU";
			fbParameter229.SourceColumn = "KODU";
			// 
			// fbParameter230
			// 
			fbParameter230.ParameterName = "KOPFG";
			fbParameter230.SourceColumn = "KOPFG";
			// 
			// fbParameter231
			// 
			fbParameter231.ParameterName = "KVED";
			fbParameter231.SourceColumn = "KVED";
			// 
			// fbParameter232
			// 
			fbParameter232.ParameterName = "KFV";
			fbParameter232.SourceColumn = "KFV";
			// 
			// fbParameter233
			// 
			fbParameter233.ParameterName = "KOATUU";
			fbParameter233.SourceColumn = "KOATUU";
			// 
			// fbParameter234
			// 
			fbParameter234.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter234.ParameterName = "DATE_REG2";
			fbParameter234.SourceColumn = "DATE_REG2";
			// 
			// fbParameter235
			// 
			fbParameter235.ParameterName = "DOC_REG2";
			fbParameter235.SourceColumn = "DOC_REG2";
			// 
			// fbParameter236
			// 
			fbParameter236.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter236.ParameterName = "DATE_REG";
			fbParameter236.SourceColumn = "DATE_REG";
			// 
			// fbParameter237
			// 
			fbParameter237.ParameterName = "DOC_REG";
			fbParameter237.SourceColumn = "DOC_REG";
			// 
			// fbParameter238
			// 
			fbParameter238.ParameterName = "KER_FIO";
			fbParameter238.SourceColumn = "KER_FIO";
			// 
			// fbParameter239
			// 
			fbParameter239.ParameterName = "KER_POS";
			fbParameter239.SourceColumn = "KER_POS";
			// 
			// fbParameter240
			// 
			fbParameter240.ParameterName = "FIL";
			fbParameter240.SourceColumn = "FIL";
			// 
			// fbParameter241
			// 
			fbParameter241.ParameterName = "UPOVNORG";
			fbParameter241.SourceColumn = "UPOVNORG";
			// 
			// fbParameter242
			// 
			fbParameter242.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter242.ParameterName = "ISRANGENPP";
			fbParameter242.SourceColumn = "ISRANGENPP";
			// 
			// fbParameter243
			// 
			fbParameter243.ParameterName = "RANGENPP";
			fbParameter243.SourceColumn = "RANGENPP";
			// 
			// fbParameter244
			// 
			fbParameter244.ParameterName = "PRIMITKA";
			fbParameter244.SourceColumn = "PRIMITKA";
			// 
			// fbParameter245
			// 
			fbParameter245.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter245.ParameterName = "DEL_FLAG";
			fbParameter245.SourceColumn = "DEL_FLAG";
			// 
			// fbParameter246
			// 
			fbParameter246.ParameterName = "TELP";
			fbParameter246.Size = 50;
			fbParameter246.SourceColumn = "TELP";
			// 
			// fbParameter247
			// 
			fbParameter247.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter247.ParameterName = "HASKPD";
			fbParameter247.SourceColumn = "HASKPD";
			// 
			// fbParameter248
			// 
			fbParameter248.ParameterName = "KPDTYP";
			fbParameter248.SourceColumn = "KPDTYP";
			// 
			// fbParameter249
			// 
			fbParameter249.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter249.ParameterName = "DEL_CLAS";
			fbParameter249.SourceColumn = "DEL_CLAS";
			// 
			// fbParameter250
			// 
			fbParameter250.ParameterName = "DEL_REZON";
			fbParameter250.SourceColumn = "DEL_REZON";
			// 
			// fbParameter251
			// 
			fbParameter251.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Date;
			fbParameter251.ParameterName = "DEL_DATE";
			fbParameter251.SourceColumn = "DEL_DATE";
			// 
			// fbParameter252
			// 
			fbParameter252.ParameterName = "DEL_DOCUM";
			fbParameter252.SourceColumn = "DEL_DOCUM";
			// 
			// fbParameter253
			// 
			fbParameter253.ParameterName = "UPEREDANO_KODU";
			fbParameter253.SourceColumn = "UPEREDANO_KODU";
			// 
			// cmdUpdateOrgFDMU
			// 
			this.cmdUpdateOrgFDMU.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter186,
            fbParameter187,
            fbParameter188,
            fbParameter189,
            fbParameter190,
            fbParameter191,
            fbParameter192,
            fbParameter193,
            fbParameter194,
            fbParameter195,
            fbParameter196,
            fbParameter197,
            fbParameter198,
            fbParameter199,
            fbParameter200,
            fbParameter201,
            fbParameter202,
            fbParameter203,
            fbParameter204,
            fbParameter205,
            fbParameter206,
            fbParameter207,
            fbParameter208,
            fbParameter209,
            fbParameter210,
            fbParameter211,
            fbParameter212,
            fbParameter213,
            fbParameter214,
            fbParameter215,
            fbParameter216,
            fbParameter217,
            fbParameter218,
            fbParameter219,
            fbParameter220,
            fbParameter221,
            fbParameter222,
            fbParameter223,
            fbParameter224,
            fbParameter225,
            fbParameter226,
            fbParameter227,
            fbParameter228,
            fbParameter229,
            fbParameter230,
            fbParameter231,
            fbParameter232,
            fbParameter233,
            fbParameter234,
            fbParameter235,
            fbParameter236,
            fbParameter237,
            fbParameter238,
            fbParameter239,
            fbParameter240,
            fbParameter241,
            fbParameter242,
            fbParameter243,
            fbParameter244,
            fbParameter245,
            fbParameter246,
            fbParameter247,
            fbParameter248,
            fbParameter249,
            fbParameter250,
            fbParameter251,
            fbParameter252,
            fbParameter253});
			// 
			// daFDMUCURFIL
			// 
			this.daFDMUCURFIL.DeleteCommand = this.cmdDeleteOrgFDMUCURFIL;
			this.daFDMUCURFIL.InsertCommand = this.cmdInsertOrgFDMUCURFIL;
			this.daFDMUCURFIL.SelectCommand = this.cmdSelectOrgFDMUCURFIL;
			this.daFDMUCURFIL.UpdateCommand = this.cmdUpdateOrgFDMUCURFIL;
			// 
			// cmdDeleteOrgFDMUCURFIL
			// 
			this.cmdDeleteOrgFDMUCURFIL.CommandText = "DELETE FROM FDMU_CUR_FIL\r\nWHERE IDORG = @IDORG";
			this.cmdDeleteOrgFDMUCURFIL.CommandTimeout = 30;
			// 
			// fbParameter254
			// 
			fbParameter254.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter254.ParameterName = "IDORG";
			fbParameter254.SourceColumn = "IDORG";
			// 
			// cmdDeleteOrgFDMUCURFIL
			// 
			this.cmdDeleteOrgFDMUCURFIL.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter254});
			// 
			// cmdInsertOrgFDMUCURFIL
			// 
			this.cmdInsertOrgFDMUCURFIL.CommandText = resources.GetString("cmdInsertOrgFDMUCURFIL.CommandText");
			this.cmdInsertOrgFDMUCURFIL.CommandTimeout = 30;
			// 
			// fbParameter255
			// 
			fbParameter255.ParameterName = "FIL";
			fbParameter255.SourceColumn = "FIL";
			// 
			// fbParameter256
			// 
			fbParameter256.ParameterName = "FIL_NAM";
			fbParameter256.SourceColumn = "FIL_NAM";
			// 
			// fbParameter257
			// 
			fbParameter257.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter257.ParameterName = "IDORG";
			fbParameter257.SourceColumn = "IDORG";
			// 
			// cmdInsertOrgFDMUCURFIL
			// 
			this.cmdInsertOrgFDMUCURFIL.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter255,
            fbParameter256,
            fbParameter257});
			// 
			// cmdSelectOrgFDMUCURFIL
			// 
			this.cmdSelectOrgFDMUCURFIL.CommandText = "SELECT FC.* FROM FDMU_CUR_FIL FC\r\nWHERE IDORG = @IDORG";
			this.cmdSelectOrgFDMUCURFIL.CommandTimeout = 30;
			// 
			// fbParameter258
			// 
			fbParameter258.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter258.ParameterName = "IDORG";
			fbParameter258.SourceColumn = "IDORG";
			// 
			// cmdSelectOrgFDMUCURFIL
			// 
			this.cmdSelectOrgFDMUCURFIL.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter258});
			// 
			// cmdUpdateOrgFDMUCURFIL
			// 
			this.cmdUpdateOrgFDMUCURFIL.CommandText = "UPDATE FDMU_CUR_FIL SET FIL = @FIL, FIL_NAM = @FIL_NAM\r\nWHERE IDORG = @IDORG";
			this.cmdUpdateOrgFDMUCURFIL.CommandTimeout = 30;
			// 
			// fbParameter259
			// 
			fbParameter259.ParameterName = "FIL";
			fbParameter259.SourceColumn = "FIL";
			// 
			// fbParameter260
			// 
			fbParameter260.ParameterName = "FIL_NAM";
			fbParameter260.SourceColumn = "FIL_NAM";
			// 
			// fbParameter261
			// 
			fbParameter261.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter261.ParameterName = "IDORG";
			fbParameter261.SourceColumn = "IDORG";
			// 
			// cmdUpdateOrgFDMUCURFIL
			// 
			this.cmdUpdateOrgFDMUCURFIL.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter259,
            fbParameter260,
            fbParameter261});
			// 
			// daFDMUUCHRED
			// 
			this.daFDMUUCHRED.DeleteCommand = this.cmsDeleteFDMUUCHRED;
			this.daFDMUUCHRED.InsertCommand = this.cmdInsertFDMUUCHRED;
			this.daFDMUUCHRED.SelectCommand = this.cmdSelectFDMUUCHRED;
			this.daFDMUUCHRED.UpdateCommand = this.cmsUpdateFDMUUCHRED;
			// 
			// cmsDeleteFDMUUCHRED
			// 
			this.cmsDeleteFDMUUCHRED.CommandText = "DELETE FROM FDMU_UCHRED \r\nWHERE ID = @ID";
			this.cmsDeleteFDMUUCHRED.CommandTimeout = 30;
			// 
			// fbParameter262
			// 
			fbParameter262.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter262.ParameterName = "ID";
			fbParameter262.SourceColumn = "ID";
			// 
			// cmsDeleteFDMUUCHRED
			// 
			this.cmsDeleteFDMUUCHRED.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter262});
			// 
			// cmdInsertFDMUUCHRED
			// 
			this.cmdInsertFDMUUCHRED.CommandText = resources.GetString("cmdInsertFDMUUCHRED.CommandText");
			this.cmdInsertFDMUUCHRED.CommandTimeout = 30;
			// 
			// fbParameter263
			// 
			fbParameter263.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter263.ParameterName = "IDORG";
			fbParameter263.SourceColumn = "IDORG";
			// 
			// fbParameter264
			// 
			fbParameter264.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter264.ParameterName = "UNPP";
			fbParameter264.SourceColumn = "UNPP";
			// 
			// fbParameter265
			// 
			fbParameter265.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter265.ParameterName = "ISDERZH";
			fbParameter265.SourceColumn = "ISDERZH";
			// 
			// fbParameter266
			// 
			fbParameter266.ParameterName = "UZKPO";
			fbParameter266.SourceColumn = "UZKPO";
			// 
			// fbParameter267
			// 
			fbParameter267.ParameterName = "UKODU";
			fbParameter267.SourceColumn = "UKODU";
			// 
			// fbParameter268
			// 
			fbParameter268.ParameterName = "UNAM";
			fbParameter268.SourceColumn = "UNAM";
			// 
			// fbParameter269
			// 
			fbParameter269.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter269.ParameterName = "ISKOMUNAL";
			fbParameter269.SourceColumn = "ISKOMUNAL";
			// 
			// fbParameter270
			// 
			fbParameter270.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double;
			fbParameter270.ParameterName = "PERC";
			fbParameter270.SourceColumn = "PERC";
			// 
			// fbParameter271
			// 
			fbParameter271.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter271.ParameterName = "ID";
			fbParameter271.SourceColumn = "ID";
			// 
			// cmdInsertFDMUUCHRED
			// 
			this.cmdInsertFDMUUCHRED.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter263,
            fbParameter264,
            fbParameter265,
            fbParameter266,
            fbParameter267,
            fbParameter268,
            fbParameter269,
            fbParameter270,
            fbParameter271});
			// 
			// cmdSelectFDMUUCHRED
			// 
			this.cmdSelectFDMUUCHRED.CommandText = "SELECT FU.* FROM FDMU_UCHRED FU WHERE FU.IDORG = @IDORG";
			this.cmdSelectFDMUUCHRED.CommandTimeout = 30;
			// 
			// fbParameter272
			// 
			fbParameter272.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter272.ParameterName = "IDORG";
			fbParameter272.SourceColumn = "IDORG";
			// 
			// cmdSelectFDMUUCHRED
			// 
			this.cmdSelectFDMUUCHRED.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter272});
			// 
			// cmsUpdateFDMUUCHRED
			// 
			this.cmsUpdateFDMUUCHRED.CommandText = resources.GetString("cmsUpdateFDMUUCHRED.CommandText");
			this.cmsUpdateFDMUUCHRED.CommandTimeout = 30;
			// 
			// fbParameter273
			// 
			fbParameter273.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter273.ParameterName = "IDORG";
			fbParameter273.SourceColumn = "IDORG";
			// 
			// fbParameter274
			// 
			fbParameter274.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter274.ParameterName = "UNPP";
			fbParameter274.SourceColumn = "UNPP";
			// 
			// fbParameter275
			// 
			fbParameter275.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter275.ParameterName = "ISDERZH";
			fbParameter275.SourceColumn = "ISDERZH";
			// 
			// fbParameter276
			// 
			fbParameter276.ParameterName = "UZKPO";
			fbParameter276.SourceColumn = "UZKPO";
			// 
			// fbParameter277
			// 
			fbParameter277.ParameterName = "UKODU";
			fbParameter277.SourceColumn = "UKODU";
			// 
			// fbParameter278
			// 
			fbParameter278.ParameterName = "UNAM";
			fbParameter278.SourceColumn = "UNAM";
			// 
			// fbParameter279
			// 
			fbParameter279.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter279.ParameterName = "ISKOMUNAL";
			fbParameter279.SourceColumn = "ISKOMUNAL";
			// 
			// fbParameter280
			// 
			fbParameter280.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double;
			fbParameter280.ParameterName = "PERC";
			fbParameter280.SourceColumn = "PERC";
			// 
			// fbParameter281
			// 
			fbParameter281.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter281.ParameterName = "ID";
			fbParameter281.SourceColumn = "ID";
			// 
			// cmsUpdateFDMUUCHRED
			// 
			this.cmsUpdateFDMUUCHRED.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter273,
            fbParameter274,
            fbParameter275,
            fbParameter276,
            fbParameter277,
            fbParameter278,
            fbParameter279,
            fbParameter280,
            fbParameter281});
			// 
			// daFDMUHDOCH
			// 
			this.daFDMUHDOCH.DeleteCommand = this.cmdDeleteFDMUHDOCH;
			this.daFDMUHDOCH.InsertCommand = this.cmdInsertFDMUHDOCH;
			this.daFDMUHDOCH.SelectCommand = this.cmdSelectFDMUHDOCH;
			this.daFDMUHDOCH.UpdateCommand = this.cmdUpdateFDMUHDOCH;
			// 
			// cmdDeleteFDMUHDOCH
			// 
			this.cmdDeleteFDMUHDOCH.CommandText = "DELETE FROM  FDMU_HDOCH \r\nWHERE ID = @ID\r\n";
			this.cmdDeleteFDMUHDOCH.CommandTimeout = 30;
			// 
			// fbParameter282
			// 
			fbParameter282.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
			fbParameter282.ParameterName = "ID";
			fbParameter282.SourceColumn = "ID";
			// 
			// cmdDeleteFDMUHDOCH
			// 
			this.cmdDeleteFDMUHDOCH.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter282});
			// 
			// cmdInsertFDMUHDOCH
			// 
			this.cmdInsertFDMUHDOCH.CommandText = resources.GetString("cmdInsertFDMUHDOCH.CommandText");
			this.cmdInsertFDMUHDOCH.CommandTimeout = 30;
        }
    }
}
