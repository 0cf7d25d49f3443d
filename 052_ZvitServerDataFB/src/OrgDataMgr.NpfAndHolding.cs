/*
 * Binds Firebird adapters to parameterized select, insert, update and delete commands.
 */
namespace ZvitServerDataFB
{
	public partial class OrgDataMgr : ZvitServerData.DisposeBaseControl, ZvitServerData.IOrgData
	{
    /// <summary>
    /// Most insert and update SQL text is loaded from resources.
    /// </summary>
    private void InitializeComponentPart6()
    {
      System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(OrgDataMgr));
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter162 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter163 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter164 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter165 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter166 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter167 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter168 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter169 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter170 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter171 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter172 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter173 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter174 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter175 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter176 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter177 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter178 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter179 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter180 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter181 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter182 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter183 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter184 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter185 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter186 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter187 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter188 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter189 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter190 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter191 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter192 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter193 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter194 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter195 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter196 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter197 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter198 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter199 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter200 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter201 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter202 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter203 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter204 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter205 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter206 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter207 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter208 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter209 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter210 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter211 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter212 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter213 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter214 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter215 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter216 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter217 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter218 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter219 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter220 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter221 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter222 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter223 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter224 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter225 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter226 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter227 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter228 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter229 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter230 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter231 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter232 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter233 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter234 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter235 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter236 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter237 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter238 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter239 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter240 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter241 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter242 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter243 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter244 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter245 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter246 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter247 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter248 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter249 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter250 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter251 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter252 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter253 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter254 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter255 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter256 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter257 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter258 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter259 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter260 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter261 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter262 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter263 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter264 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter265 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter266 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter267 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter268 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter269 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter270 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter271 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter272 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter273 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter274 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter275 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter276 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter277 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter278 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter279 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter280 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter281 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter282 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter283 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter284 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter285 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter286 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter287 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter288 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter289 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter290 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter291 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter292 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter293 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter294 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter295 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter296 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter297 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter298 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter299 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter300 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter301 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter302 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter303 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter304 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter305 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter306 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter307 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter308 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter309 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter310 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter311 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter312 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter313 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter314 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter315 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      FirebirdSql.Data.FirebirdClient.FbParameter fbParameter316 = new global::FirebirdSql.Data.FirebirdClient.FbParameter();
      daFDMUUGUPR.UpdateCommand = this.cmdUpdateFDMUUGUPR;
      // 
      // cmdDeleteFDMUUGUPR
      // 
      this.cmdDeleteFDMUUGUPR.CommandText = "DELETE FROM FDMU_UGUPR\r\nWHERE ID = @ID";
      this.cmdDeleteFDMUUGUPR.CommandTimeout = 30;
      fbParameter162.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter162.ParameterName = "ID";
      fbParameter162.SourceColumn = "ID";
      this.cmdDeleteFDMUUGUPR.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter162});
      // 
      // cmdInsertFDMUUGUPR
      // 
      this.cmdInsertFDMUUGUPR.CommandText = resources.GetString("cmdInsertFDMUUGUPR.CommandText");
      this.cmdInsertFDMUUGUPR.CommandTimeout = 30;
      fbParameter163.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter163.ParameterName = "ID";
      fbParameter163.SourceColumn = "ID";
      fbParameter164.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter164.ParameterName = "IDORG";
      fbParameter164.SourceColumn = "IDORG";
      fbParameter165.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter165.ParameterName = "UNPP";
      fbParameter165.SourceColumn = "UNPP";
      fbParameter166.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter166.ParameterName = "BDAT";
      fbParameter166.SourceColumn = "BDAT";
      fbParameter167.ParameterName = "DNUM";
      fbParameter167.SourceColumn = "DNUM";
      fbParameter168.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter168.ParameterName = "VART";
      fbParameter168.SourceColumn = "VART";
      fbParameter169.ParameterName = "AKOL";
      fbParameter169.SourceColumn = "AKOL";
      fbParameter170.ParameterName = "PERC";
      fbParameter170.SourceColumn = "PERC";
      fbParameter171.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter171.ParameterName = "EDAT";
      fbParameter171.SourceColumn = "EDAT";
      fbParameter172.ParameterName = "ENUM";
      fbParameter172.SourceColumn = "ENUM";
      fbParameter173.ParameterName = "UPRZKPO";
      fbParameter173.SourceColumn = "UPRZKPO";
      fbParameter174.ParameterName = "UPRKODU";
      fbParameter174.SourceColumn = "UPRKODU";
      fbParameter175.ParameterName = "UPRNAM";
      fbParameter175.SourceColumn = "UPRNAM";
      fbParameter176.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter176.ParameterName = "DERZH";
      fbParameter176.SourceColumn = "DERZH";
      fbParameter177.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter177.ParameterName = "UMIN";
      fbParameter177.SourceColumn = "UMIN";
      fbParameter178.ParameterName = "DTYP";
      fbParameter178.SourceColumn = "DTYP";
      fbParameter179.ParameterName = "EDTYP";
      fbParameter179.SourceColumn = "EDTYP";
      this.cmdInsertFDMUUGUPR.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter163,
            fbParameter164,
            fbParameter165,
            fbParameter166,
            fbParameter167,
            fbParameter168,
            fbParameter169,
            fbParameter170,
            fbParameter171,
            fbParameter172,
            fbParameter173,
            fbParameter174,
            fbParameter175,
            fbParameter176,
            fbParameter177,
            fbParameter178,
            fbParameter179});
      // 
      // cmdSelectFDMUUGUPR
      // 
      this.cmdSelectFDMUUGUPR.CommandText = "SELECT FU.*\r\n FROM FDMU_UGUPR FU\r\nWHERE FU.IDORG = @IDORG\r\n";
      this.cmdSelectFDMUUGUPR.CommandTimeout = 30;
      fbParameter180.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter180.ParameterName = "IDORG";
      fbParameter180.SourceColumn = "IDORG";
      this.cmdSelectFDMUUGUPR.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter180});
      // 
      // cmdUpdateFDMUUGUPR
      // 
      this.cmdUpdateFDMUUGUPR.CommandText = resources.GetString("cmdUpdateFDMUUGUPR.CommandText");
      this.cmdUpdateFDMUUGUPR.CommandTimeout = 30;
      fbParameter181.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter181.ParameterName = "ID";
      fbParameter181.SourceColumn = "ID";
      fbParameter182.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter182.ParameterName = "IDORG";
      fbParameter182.SourceColumn = "IDORG";
      fbParameter183.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter183.ParameterName = "UNPP";
      fbParameter183.SourceColumn = "UNPP";
      fbParameter184.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter184.ParameterName = "BDAT";
      fbParameter184.SourceColumn = "BDAT";
      fbParameter185.ParameterName = "DNUM";
      fbParameter185.SourceColumn = "DNUM";
      fbParameter186.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter186.ParameterName = "VART";
      fbParameter186.SourceColumn = "VART";
      fbParameter187.ParameterName = "AKOL";
      fbParameter187.SourceColumn = "AKOL";
      fbParameter188.ParameterName = "PERC";
      fbParameter188.SourceColumn = "PERC";
      fbParameter189.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter189.ParameterName = "EDAT";
      fbParameter189.SourceColumn = "EDAT";
      fbParameter190.ParameterName = "ENUM";
      fbParameter190.SourceColumn = "ENUM";
      fbParameter191.ParameterName = "UPRZKPO";
      fbParameter191.SourceColumn = "UPRZKPO";
      fbParameter192.ParameterName = "UPRKODU";
      fbParameter192.SourceColumn = "UPRKODU";
      fbParameter193.ParameterName = "UPRNAM";
      fbParameter193.SourceColumn = "UPRNAM";
      fbParameter194.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter194.ParameterName = "DERZH";
      fbParameter194.SourceColumn = "DERZH";
      fbParameter195.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter195.ParameterName = "UMIN";
      fbParameter195.SourceColumn = "UMIN";
      fbParameter196.ParameterName = "DTYP";
      fbParameter196.SourceColumn = "DTYP";
      fbParameter197.ParameterName = "EDTYP";
      fbParameter197.SourceColumn = "EDTYP";
      this.cmdUpdateFDMUUGUPR.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter181,
            fbParameter182,
            fbParameter183,
            fbParameter184,
            fbParameter185,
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
            fbParameter197});
      // 
      // daFDMUUHOLD
      // 
      this.daFDMUUHOLD.DeleteCommand = this.cmdDeleteFDMUUHOLD;
      this.daFDMUUHOLD.InsertCommand = this.cmdInsertFDMUUHOLD;
      this.daFDMUUHOLD.SelectCommand = this.cmdSelectFDMUUHOLD;
      this.daFDMUUHOLD.UpdateCommand = this.cmdUpdateFDMUUHOLD;
      // 
      // cmdDeleteFDMUUHOLD
      // 
      this.cmdDeleteFDMUUHOLD.CommandText = "DELETE FROM FDMU_UHOLD\r\nWHERE ID = @ID";
      this.cmdDeleteFDMUUHOLD.CommandTimeout = 30;
      fbParameter198.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter198.ParameterName = "ID";
      fbParameter198.SourceColumn = "ID";
      this.cmdDeleteFDMUUHOLD.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter198});
      // 
      // cmdInsertFDMUUHOLD
      // 
      this.cmdInsertFDMUUHOLD.CommandText = resources.GetString("cmdInsertFDMUUHOLD.CommandText");
      this.cmdInsertFDMUUHOLD.CommandTimeout = 30;
      fbParameter199.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter199.ParameterName = "ID";
      fbParameter199.SourceColumn = "ID";
      fbParameter200.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter200.ParameterName = "IDORG";
      fbParameter200.SourceColumn = "IDORG";
      fbParameter201.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter201.ParameterName = "UNPP";
      fbParameter201.SourceColumn = "UNPP";
      fbParameter202.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter202.ParameterName = "BDAT";
      fbParameter202.SourceColumn = "BDAT";
      fbParameter203.ParameterName = "DNUM";
      fbParameter203.SourceColumn = "DNUM";
      fbParameter204.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter204.ParameterName = "VART";
      fbParameter204.SourceColumn = "VART";
      fbParameter205.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter205.ParameterName = "AKOL";
      fbParameter205.SourceColumn = "AKOL";
      fbParameter206.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter206.ParameterName = "PERC";
      fbParameter206.SourceColumn = "PERC";
      fbParameter207.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter207.ParameterName = "EDAT";
      fbParameter207.SourceColumn = "EDAT";
      fbParameter208.ParameterName = "ENUM";
      fbParameter208.SourceColumn = "ENUM";
      fbParameter209.ParameterName = "UPRZKPO";
      fbParameter209.SourceColumn = "UPRZKPO";
      fbParameter210.ParameterName = "UPRKODU";
      fbParameter210.SourceColumn = "UPRKODU";
      fbParameter211.ParameterName = "UPRNAM";
      fbParameter211.SourceColumn = "UPRNAM";
      fbParameter212.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter212.ParameterName = "DERZH";
      fbParameter212.SourceColumn = "DERZH";
      fbParameter213.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter213.ParameterName = "UMIN";
      fbParameter213.SourceColumn = "UMIN";
      fbParameter214.ParameterName = "DTYP";
      fbParameter214.SourceColumn = "DTYP";
      fbParameter215.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter215.ParameterName = "HOBYZ";
      fbParameter215.SourceColumn = "HOBYZ";
      fbParameter216.ParameterName = "EDTYP";
      fbParameter216.SourceColumn = "EDTYP";
      this.cmdInsertFDMUUHOLD.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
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
            fbParameter216});
      // 
      // cmdSelectFDMUUHOLD
      // 
      this.cmdSelectFDMUUHOLD.CommandText = "SELECT FU.*\r\n FROM FDMU_UHOLD FU\r\nWHERE FU.IDORG = @IDORG\r\n";
      this.cmdSelectFDMUUHOLD.CommandTimeout = 30;
      fbParameter217.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter217.ParameterName = "IDORG";
      fbParameter217.SourceColumn = "IDORG";
      this.cmdSelectFDMUUHOLD.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter217});
      // 
      // cmdUpdateFDMUUHOLD
      // 
      this.cmdUpdateFDMUUHOLD.CommandText = resources.GetString("cmdUpdateFDMUUHOLD.CommandText");
      this.cmdUpdateFDMUUHOLD.CommandTimeout = 30;
      fbParameter218.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter218.ParameterName = "ID";
      fbParameter218.SourceColumn = "ID";
      fbParameter219.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter219.ParameterName = "IDORG";
      fbParameter219.SourceColumn = "IDORG";
      fbParameter220.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter220.ParameterName = "UNPP";
      fbParameter220.SourceColumn = "UNPP";
      fbParameter221.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter221.ParameterName = "BDAT";
      fbParameter221.SourceColumn = "BDAT";
      fbParameter222.ParameterName = "DNUM";
      fbParameter222.SourceColumn = "DNUM";
      fbParameter223.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter223.ParameterName = "VART";
      fbParameter223.SourceColumn = "VART";
      fbParameter224.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter224.ParameterName = "AKOL";
      fbParameter224.SourceColumn = "AKOL";
      fbParameter225.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter225.ParameterName = "PERC";
      fbParameter225.SourceColumn = "PERC";
      fbParameter226.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter226.ParameterName = "EDAT";
      fbParameter226.SourceColumn = "EDAT";
      fbParameter227.ParameterName = "ENUM";
      fbParameter227.SourceColumn = "ENUM";
      fbParameter228.ParameterName = "UPRZKPO";
      fbParameter228.SourceColumn = "UPRZKPO";
      fbParameter229.ParameterName = "UPRKODU";
      fbParameter229.SourceColumn = "UPRKODU";
      fbParameter230.ParameterName = "UPRNAM";
      fbParameter230.SourceColumn = "UPRNAM";
      fbParameter231.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter231.ParameterName = "DERZH";
      fbParameter231.SourceColumn = "DERZH";
      fbParameter232.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter232.ParameterName = "UMIN";
      fbParameter232.SourceColumn = "UMIN";
      fbParameter233.ParameterName = "DTYP";
      fbParameter233.SourceColumn = "DTYP";
      fbParameter234.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter234.ParameterName = "HOBYZ";
      fbParameter234.SourceColumn = "HOBYZ";
      fbParameter235.ParameterName = "EDTYP";
      fbParameter235.SourceColumn = "EDTYP";
      this.cmdUpdateFDMUUHOLD.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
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
            fbParameter235});
      // 
      // daFDMUUPUPR
      // 
      this.daFDMUUPUPR.DeleteCommand = this.cmdDeleteFDMUUPUPR;
      this.daFDMUUPUPR.InsertCommand = this.cmdInsertFDMUUPUPR;
      this.daFDMUUPUPR.SelectCommand = this.cmdSelectFDMUUPUPR;
      this.daFDMUUPUPR.UpdateCommand = this.cmdUpdateFDMUUPUPR;
      // 
      // cmdDeleteFDMUUPUPR
      // 
      this.cmdDeleteFDMUUPUPR.CommandText = "DELETE FROM FDMU_UPUPR\r\nWHERE ID = @ID";
      this.cmdDeleteFDMUUPUPR.CommandTimeout = 30;
      fbParameter236.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter236.ParameterName = "ID";
      fbParameter236.SourceColumn = "ID";
      this.cmdDeleteFDMUUPUPR.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter236});
      // 
      // cmdInsertFDMUUPUPR
      // 
      this.cmdInsertFDMUUPUPR.CommandText = resources.GetString("cmdInsertFDMUUPUPR.CommandText");
      this.cmdInsertFDMUUPUPR.CommandTimeout = 30;
      fbParameter237.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter237.ParameterName = "ID";
      fbParameter237.SourceColumn = "ID";
      fbParameter238.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter238.ParameterName = "IDORG";
      fbParameter238.SourceColumn = "IDORG";
      fbParameter239.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter239.ParameterName = "UNPP";
      fbParameter239.SourceColumn = "UNPP";
      fbParameter240.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter240.ParameterName = "BDAT";
      fbParameter240.SourceColumn = "BDAT";
      fbParameter241.ParameterName = "DNUM";
      fbParameter241.SourceColumn = "DNUM";
      fbParameter242.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter242.ParameterName = "VART";
      fbParameter242.SourceColumn = "VART";
      fbParameter243.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter243.ParameterName = "AKOL";
      fbParameter243.SourceColumn = "AKOL";
      fbParameter244.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter244.ParameterName = "PERC";
      fbParameter244.SourceColumn = "PERC";
      fbParameter245.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter245.ParameterName = "EDAT";
      fbParameter245.SourceColumn = "EDAT";
      fbParameter246.ParameterName = "ENUM";
      fbParameter246.SourceColumn = "ENUM";
      fbParameter247.ParameterName = "UPRZKPO";
      fbParameter247.SourceColumn = "UPRZKPO";
      fbParameter248.ParameterName = "UPRKODU";
      fbParameter248.SourceColumn = "UPRKODU";
      fbParameter249.ParameterName = "UPRNAM";
      fbParameter249.SourceColumn = "UPRNAM";
      fbParameter250.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter250.ParameterName = "DERZH";
      fbParameter250.SourceColumn = "DERZH";
      fbParameter251.ParameterName = "UMIN";
      fbParameter251.SourceColumn = "UMIN";
      fbParameter252.ParameterName = "DTYP";
      fbParameter252.SourceColumn = "DTYP";
      fbParameter253.ParameterName = "EDTYP";
      fbParameter253.SourceColumn = "EDTYP";
      this.cmdInsertFDMUUPUPR.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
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
      // cmdSelectFDMUUPUPR
      // 
      this.cmdSelectFDMUUPUPR.CommandText = "SELECT FU.*\r\n FROM FDMU_UPUPR FU\r\nWHERE FU.IDORG = @IDORG\r\n";
      this.cmdSelectFDMUUPUPR.CommandTimeout = 30;
      fbParameter254.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter254.ParameterName = "IDORG";
      fbParameter254.SourceColumn = "IDORG";
      this.cmdSelectFDMUUPUPR.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter254});
      // 
      // cmdUpdateFDMUUPUPR
      // 
      this.cmdUpdateFDMUUPUPR.CommandText = resources.GetString("cmdUpdateFDMUUPUPR.CommandText");
      this.cmdUpdateFDMUUPUPR.CommandTimeout = 30;
      fbParameter255.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter255.ParameterName = "ID";
      fbParameter255.SourceColumn = "ID";
      fbParameter256.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter256.ParameterName = "IDORG";
      fbParameter256.SourceColumn = "IDORG";
      fbParameter257.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter257.ParameterName = "UNPP";
      fbParameter257.SourceColumn = "UNPP";
      fbParameter258.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter258.ParameterName = "BDAT";
      fbParameter258.SourceColumn = "BDAT";
      fbParameter259.ParameterName = "DNUM";
      fbParameter259.SourceColumn = "DNUM";
      fbParameter260.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter260.ParameterName = "VART";
      fbParameter260.SourceColumn = "VART";
      fbParameter261.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter261.ParameterName = "AKOL";
      fbParameter261.SourceColumn = "AKOL";
      fbParameter262.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Double;
      fbParameter262.ParameterName = "PERC";
      fbParameter262.SourceColumn = "PERC";
      fbParameter263.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter263.ParameterName = "EDAT";
      fbParameter263.SourceColumn = "EDAT";
      fbParameter264.ParameterName = "ENUM";
      fbParameter264.SourceColumn = "ENUM";
      fbParameter265.ParameterName = "UPRZKPO";
      fbParameter265.SourceColumn = "UPRZKPO";
      fbParameter266.ParameterName = "UPRKODU";
      fbParameter266.SourceColumn = "UPRKODU";
      fbParameter267.ParameterName = "UPRNAM";
      fbParameter267.SourceColumn = "UPRNAM";
      fbParameter268.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter268.ParameterName = "DERZH";
      fbParameter268.SourceColumn = "DERZH";
      fbParameter269.ParameterName = "UMIN";
      fbParameter269.SourceColumn = "UMIN";
      fbParameter270.ParameterName = "DTYP";
      fbParameter270.SourceColumn = "DTYP";
      fbParameter271.ParameterName = "EDTYP";
      fbParameter271.SourceColumn = "EDTYP";
      this.cmdUpdateFDMUUPUPR.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter255,
            fbParameter256,
            fbParameter257,
            fbParameter258,
            fbParameter259,
            fbParameter260,
            fbParameter261,
            fbParameter262,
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
      // daORGNPF
      // 
      this.daORGNPF.DeleteCommand = this.cmdDeleteORGNPF;
      this.daORGNPF.InsertCommand = this.cmdInsertORGNPF;
      this.daORGNPF.SelectCommand = this.cmdSelectORGNPF;
      this.daORGNPF.UpdateCommand = this.cmdUpdateORGNPF;
      // 
      // cmdDeleteORGNPF
      // 
      this.cmdDeleteORGNPF.CommandText = "DELETE FROM ORGNPF WHERE CODE = @CODE";
      this.cmdDeleteORGNPF.CommandTimeout = 30;
      fbParameter272.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter272.ParameterName = "CODE";
      fbParameter272.SourceColumn = "CODE";
      this.cmdDeleteORGNPF.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter272});
      // 
      // cmdInsertORGNPF
      // 
      this.cmdInsertORGNPF.CommandText = resources.GetString("cmdInsertORGNPF.CommandText");
      this.cmdInsertORGNPF.CommandTimeout = 30;
      fbParameter273.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter273.ParameterName = "IDORG";
      fbParameter273.SourceColumn = "IDORG";
      fbParameter274.ParameterName = "NAMENPF";
      fbParameter274.SourceColumn = "NAMENPF";
      fbParameter275.ParameterName = "EDRPOUNPF";
      fbParameter275.SourceColumn = "EDRPOUNPF";
      fbParameter276.ParameterName = "ADRNPF";
      fbParameter276.SourceColumn = "ADRNPF";
      fbParameter277.ParameterName = "TELCODENPF";
      fbParameter277.SourceColumn = "TELCODENPF";
      fbParameter278.ParameterName = "TELNUMNPF";
      fbParameter278.SourceColumn = "TELNUMNPF";
      fbParameter279.ParameterName = "FAXNPF";
      fbParameter279.SourceColumn = "FAXNPF";
      fbParameter280.ParameterName = "EMAILNPF";
      fbParameter280.SourceColumn = "EMAILNPF";
      fbParameter281.ParameterName = "WEBSITENPF";
      fbParameter281.SourceColumn = "WEBSITENPF";
      fbParameter282.ParameterName = "REGNUMFU";
      fbParameter282.SourceColumn = "REGNUMFU";
      fbParameter283.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter283.ParameterName = "DATEREGFU";
      fbParameter283.SourceColumn = "DATEREGFU";
      fbParameter284.ParameterName = "REGNUMDRFU";
      fbParameter284.SourceColumn = "REGNUMDRFU";
      fbParameter285.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter285.ParameterName = "IDKVED";
      fbParameter285.SourceColumn = "IDKVED";
      fbParameter286.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter286.ParameterName = "IDBANK";
      fbParameter286.SourceColumn = "IDBANK";
      fbParameter287.ParameterName = "ACCNUMNPF";
      fbParameter287.SourceColumn = "ACCNUMNPF";
      fbParameter288.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter288.ParameterName = "DATEREGNPF";
      fbParameter288.SourceColumn = "DATEREGNPF";
      fbParameter289.ParameterName = "SNREGNPF";
      fbParameter289.SourceColumn = "SNREGNPF";
      fbParameter290.ParameterName = "FROMREGNPF";
      fbParameter290.SourceColumn = "FROMREGNPF";
      fbParameter291.ParameterName = "PIBMNG";
      fbParameter291.SourceColumn = "PIBMNG";
      fbParameter292.ParameterName = "IPNMNG";
      fbParameter292.SourceColumn = "IPNMNG";
      this.cmdInsertORGNPF.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter273,
            fbParameter274,
            fbParameter275,
            fbParameter276,
            fbParameter277,
            fbParameter278,
            fbParameter279,
            fbParameter280,
            fbParameter281,
            fbParameter282,
            fbParameter283,
            fbParameter284,
            fbParameter285,
            fbParameter286,
            fbParameter287,
            fbParameter288,
            fbParameter289,
            fbParameter290,
            fbParameter291,
            fbParameter292});
      // 
      // cmdSelectORGNPF
      // 
      this.cmdSelectORGNPF.CommandText = resources.GetString("cmdSelectORGNPF.CommandText");
      this.cmdSelectORGNPF.CommandTimeout = 30;
      fbParameter293.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter293.ParameterName = "IDORG";
      fbParameter293.SourceColumn = "IDORG";
      this.cmdSelectORGNPF.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter293});
      // 
      // cmdUpdateORGNPF
      // 
      this.cmdUpdateORGNPF.CommandText = resources.GetString("cmdUpdateORGNPF.CommandText");
      this.cmdUpdateORGNPF.CommandTimeout = 30;
      fbParameter294.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter294.ParameterName = "CODE";
      fbParameter294.SourceColumn = "CODE";
      fbParameter295.ParameterName = "NAMENPF";
      fbParameter295.SourceColumn = "NAMENPF";
      fbParameter296.ParameterName = "EDRPOUNPF";
      fbParameter296.SourceColumn = "EDRPOUNPF";
      fbParameter297.ParameterName = "ADRNPF";
      fbParameter297.SourceColumn = "ADRNPF";
      fbParameter298.ParameterName = "TELCODENPF";
      fbParameter298.SourceColumn = "TELCODENPF";
      fbParameter299.ParameterName = "TELNUMNPF";
      fbParameter299.SourceColumn = "TELNUMNPF";
      fbParameter300.ParameterName = "FAXNPF";
      fbParameter300.SourceColumn = "FAXNPF";
      fbParameter301.ParameterName = "EMAILNPF";
      fbParameter301.SourceColumn = "EMAILNPF";
      fbParameter302.ParameterName = "WEBSITENPF";
      fbParameter302.SourceColumn = "WEBSITENPF";
      fbParameter303.ParameterName = "REGNUMFU";
      fbParameter303.SourceColumn = "REGNUMFU";
      fbParameter304.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter304.ParameterName = "DATEREGFU";
      fbParameter304.SourceColumn = "DATEREGFU";
      fbParameter305.ParameterName = "REGNUMDRFU";
      fbParameter305.SourceColumn = "REGNUMDRFU";
      fbParameter306.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter306.ParameterName = "IDKVED";
      fbParameter306.SourceColumn = "IDKVED";
      fbParameter307.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter307.ParameterName = "IDBANK";
      fbParameter307.SourceColumn = "IDBANK";
      fbParameter308.ParameterName = "ACCNUMNPF";
      fbParameter308.SourceColumn = "ACCNUMNPF";
      fbParameter309.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Date;
      fbParameter309.ParameterName = "DATEREGNPF";
      fbParameter309.SourceColumn = "DATEREGNPF";
      fbParameter310.ParameterName = "SNREGNPF";
      fbParameter310.SourceColumn = "SNREGNPF";
      fbParameter311.ParameterName = "FROMREGNPF";
      fbParameter311.SourceColumn = "FROMREGNPF";
      fbParameter312.ParameterName = "PIBMNG";
      fbParameter312.SourceColumn = "PIBMNG";
      fbParameter313.ParameterName = "IPNMNG";
      fbParameter313.SourceColumn = "IPNMNG";
      this.cmdUpdateORGNPF.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter294,
            fbParameter295,
            fbParameter296,
            fbParameter297,
            fbParameter298,
            fbParameter299,
            fbParameter300,
            fbParameter301,
            fbParameter302,
            fbParameter303,
            fbParameter304,
            fbParameter305,
            fbParameter306,
            fbParameter307,
            fbParameter308,
            fbParameter309,
            fbParameter310,
            fbParameter311,
            fbParameter312,
            fbParameter313});
      // 
      // fbCommand9
      // 
      this.fbCommand9.CommandTimeout = 30;
      // 
      // fbCommand10
      // 
      this.fbCommand10.CommandTimeout = 30;
      // 
      // fbCommand11
      // 
      this.fbCommand11.CommandTimeout = 30;
      // 
      // fbCommand12
      // 
      this.fbCommand12.CommandTimeout = 30;
      // 
      // fbCommand13
      // 
      this.fbCommand13.CommandText = "INSERT INTO HBLICCON (CODE, IDLICENSE, IDKVED) VALUES (@CODE, @IDLICENSE, @IDKVED)" +
    "";
      this.fbCommand13.CommandTimeout = 30;
      fbParameter314.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter314.ParameterName = "CODE";
      fbParameter314.SourceColumn = "CODE";
      fbParameter315.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter315.ParameterName = "IDLICENSE";
      fbParameter315.SourceColumn = "IDLICENSE";
      fbParameter316.FbDbType = global::FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
      fbParameter316.ParameterName = "IDKVED";
      fbParameter316.SourceColumn = "IDKVED";
      this.fbCommand13.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter314,
            fbParameter315,
            fbParameter316});
      // 
      // fbCommand14
      // 
      this.fbCommand14.CommandText = "UPDATE HBLICCON SET\r\nIDLICENSE = @IDLICENSE,\r\nIDKVED = @IDKVED\r\nWHERE CODE = @" +
    "CODE";
      this.fbCommand14.CommandTimeout = 30;
    }
	}
}
