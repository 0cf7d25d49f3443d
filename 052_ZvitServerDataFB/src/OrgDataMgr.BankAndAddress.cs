/*
 * Sets up Firebird commands that update organization rows and load, insert, update and delete
 * their bank-account and address rows through data adapters.
 */
namespace ZvitServerDataFB
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using FirebirdSql.Data.FirebirdClient;
    using ZvitInterface;
    using ZvitServerData;

    public partial class OrgDataMgr : DisposeBaseControl, IOrgData, IDisposable
    {
        /// <summary>
        /// Select parameters have no SourceColumn, so callers set CODE themselves; some SQL texts
        /// come from the resource file.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgDataMgr));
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
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter283 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter284 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter285 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter286 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter287 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter288 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter289 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter290 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter291 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter292 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter293 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter294 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter295 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter296 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter297 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter298 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter299 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter300 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter301 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter302 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter303 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter304 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter305 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter306 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter307 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter308 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter309 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter310 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter311 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter312 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter313 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter314 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter315 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter316 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter317 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter318 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter319 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter320 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter321 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter322 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            FirebirdSql.Data.FirebirdClient.FbParameter fbParameter323 = new FirebirdSql.Data.FirebirdClient.FbParameter();
            fbParameter166.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter166.ParameterName = "CODE";
            fbParameter166.SourceColumn = "CODE";
            fbParameter167.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter167.ParameterName = "IDSPR";
            fbParameter167.SourceColumn = "IDSPR";
            fbParameter168.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter168.ParameterName = "FIRM";
            fbParameter168.SourceColumn = "FIRM";
            fbParameter169.ParameterName = "EDRPOU";
            fbParameter169.SourceColumn = "EDRPOU";
            fbParameter170.ParameterName = "SHORTNAME";
            fbParameter170.SourceColumn = "SHORTNAME";
            fbParameter171.ParameterName = "NAME";
            fbParameter171.SourceColumn = "NAME";
            fbParameter172.ParameterName = "SHORTLAT";
            fbParameter172.SourceColumn = "SHORTLAT";
            fbParameter173.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter173.ParameterName = "JUR";
            fbParameter173.SourceColumn = "JUR";
            fbParameter174.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter174.ParameterName = "DELETED";
            fbParameter174.SourceColumn = "DELETED";
            fbParameter175.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
            fbParameter175.ParameterName = "REGTAXDATE";
            fbParameter175.SourceColumn = "REGTAXDATE";
            fbParameter176.ParameterName = "REGTAXNUM";
            fbParameter176.SourceColumn = "REGTAXNUM";
            fbParameter177.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
            fbParameter177.ParameterName = "GETTAXDATE";
            fbParameter177.SourceColumn = "GETTAXDATE";
            fbParameter178.ParameterName = "INDTAXNUM";
            fbParameter178.SourceColumn = "INDTAXNUM";
            fbParameter179.ParameterName = "CODENDS";
            fbParameter179.SourceColumn = "CODENDS";
            fbParameter180.ParameterName = "TAXINSPNUM";
            fbParameter180.SourceColumn = "TAXINSPNUM";
            fbParameter181.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter181.ParameterName = "OLDTAXINSP";
            fbParameter181.SourceColumn = "OLDTAXINSP";
            fbParameter182.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter182.ParameterName = "GOVREG";
            fbParameter182.SourceColumn = "GOVREG";
            fbParameter183.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
            fbParameter183.ParameterName = "GOVREGDATE";
            fbParameter183.SourceColumn = "GOVREGDATE";
            fbParameter184.ParameterName = "GOVREGNUM";
            fbParameter184.SourceColumn = "GOVREGNUM";
            fbParameter185.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter185.ParameterName = "PROPERTY";
            fbParameter185.SourceColumn = "PROPERTY";
            fbParameter186.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter186.ParameterName = "ORGLEGAL";
            fbParameter186.SourceColumn = "ORGLEGAL";
            fbParameter187.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter187.ParameterName = "ACTIVITY";
            fbParameter187.SourceColumn = "ACTIVITY";
            fbParameter188.ParameterName = "SUBORD";
            fbParameter188.SourceColumn = "SUBORD";
            fbParameter189.ParameterName = "HIGHEREDRPOU";
            fbParameter189.SourceColumn = "HIGHEREDRPOU";
            fbParameter190.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter190.ParameterName = "FINANC";
            fbParameter190.SourceColumn = "FINANC";
            fbParameter191.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Text;
            fbParameter191.ParameterName = "ADMIN";
            fbParameter191.SourceColumn = "ADMIN";
            fbParameter192.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double;
            fbParameter192.ParameterName = "STATFUND";
            fbParameter192.SourceColumn = "STATFUND";
            fbParameter193.ParameterName = "ENTQTY";
            fbParameter193.SourceColumn = "ENTQTY";
            fbParameter194.ParameterName = "INSURNUM";
            fbParameter194.SourceColumn = "INSURNUM";
            fbParameter195.ParameterName = "INSURFNDNUM";
            fbParameter195.SourceColumn = "INSURFNDNUM";
            fbParameter196.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter196.ParameterName = "ISSUES";
            fbParameter196.SourceColumn = "ISSUES";
            fbParameter197.ParameterName = "WATER";
            fbParameter197.SourceColumn = "WATER";
            fbParameter198.ParameterName = "UNEMPNUM";
            fbParameter198.SourceColumn = "UNEMPNUM";
            fbParameter199.ParameterName = "KOATYY";
            fbParameter199.SourceColumn = "KOATYY";
            fbParameter200.ParameterName = "LEADINDTAX";
            fbParameter200.SourceColumn = "LEADINDTAX";
            fbParameter201.ParameterName = "LEADFIO";
            fbParameter201.SourceColumn = "LEADFIO";
            fbParameter202.ParameterName = "LEADTELW";
            fbParameter202.SourceColumn = "LEADTELW";
            fbParameter203.ParameterName = "LEADTELH";
            fbParameter203.SourceColumn = "LEADTELH";
            fbParameter204.ParameterName = "LEADTELADD";
            fbParameter204.SourceColumn = "LEADTELADD";
            fbParameter204.Value = "";
            fbParameter205.ParameterName = "CHIEFACCINDTAX";
            fbParameter205.SourceColumn = "CHIEFACCINDTAX";
            fbParameter206.ParameterName = "CHIEFACCFIO";
            fbParameter206.SourceColumn = "CHIEFACCFIO";
            fbParameter207.ParameterName = "CHIEFACCTELW";
            fbParameter207.SourceColumn = "CHIEFACCTELW";
            fbParameter208.ParameterName = "CHIEFACCTELH";
            fbParameter208.SourceColumn = "CHIEFACCTELH";
            fbParameter209.ParameterName = "CHIEFACCTELADD";
            fbParameter209.SourceColumn = "CHIEFACCTELADD";
            fbParameter209.Value = "";
            fbParameter210.ParameterName = "NOTES";
            fbParameter210.SourceColumn = "NOTES";
            fbParameter211.ParameterName = "INSURFNDACCNUM";
            fbParameter211.SourceColumn = "INSURFNDACCNUM";
            fbParameter212.ParameterName = "KEY";
            fbParameter212.SourceColumn = "KEY";
            fbParameter213.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter213.ParameterName = "KVED";
            fbParameter213.SourceColumn = "KVED";
            fbParameter214.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.TimeStamp;
            fbParameter214.ParameterName = "DATEBEG";
            fbParameter214.SourceColumn = "DATEBEG";
            fbParameter215.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter215.ParameterName = "FORMPART";
            fbParameter215.SourceColumn = "FORMPART";
            fbParameter216.ParameterName = "DKUD";
            fbParameter216.SourceColumn = "DKUD";
            fbParameter217.ParameterName = "LEADPOS";
            fbParameter217.SourceColumn = "LEADPOS";
            fbParameter218.ParameterName = "CHIEFACCPOS";
            fbParameter218.SourceColumn = "CHIEFACCPOS";
            fbParameter219.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter219.ParameterName = "OKONX";
            fbParameter219.SourceColumn = "OKONX";
            fbParameter220.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter220.ParameterName = "IDFOLDER";
            fbParameter220.SourceColumn = "IDFOLDER";
            fbParameter221.ParameterName = "KVK";
            fbParameter221.SourceColumn = "KVK";
            fbParameter222.ParameterName = "KTVK";
            fbParameter222.SourceColumn = "KTVK";
            fbParameter223.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter223.ParameterName = "PFURESP";
            fbParameter223.SourceColumn = "PFURESP";
            fbParameter224.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter224.ParameterName = "PFUPILG";
            fbParameter224.SourceColumn = "PFUPILG";
            fbParameter225.ParameterName = "PFUDEPT";
            fbParameter225.SourceColumn = "PFUDEPT";
            fbParameter226.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter226.ParameterName = "OSONUM";
            fbParameter226.SourceColumn = "OSONUM";
            fbParameter227.ParameterName = "CATPLATNUM";
            fbParameter227.SourceColumn = "CATPLATNUM";
            fbParameter228.ParameterName = "PFUNUM";
            fbParameter228.SourceColumn = "PFUNUM";
            fbParameter229.ParameterName = "DCZNUM";
            fbParameter229.SourceColumn = "DCZNUM";
            fbParameter230.ParameterName = "TCDNUM";
            fbParameter230.SourceColumn = "TCDNUM";
            fbParameter231.ParameterName = "GOVPART";
            fbParameter231.SourceColumn = "GOVPART";
            fbParameter232.ParameterName = "DEPT";
            fbParameter232.SourceColumn = "DEPT";
            fbParameter233.ParameterName = "FSSNUM";
            fbParameter233.SourceColumn = "FSSNUM";
            fbParameter234.ParameterName = "PFUOTVFIO";
            fbParameter234.SourceColumn = "PFUOTVFIO";
            fbParameter235.ParameterName = "PFUOTVINN";
            fbParameter235.SourceColumn = "PFUOTVINN";
            fbParameter236.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Binary;
            fbParameter236.ParameterName = "IMGPREDSTAMP";
            fbParameter236.SourceColumn = "IMGPREDSTAMP";
            fbParameter237.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Binary;
            fbParameter237.ParameterName = "IMGBUHSIGN";
            fbParameter237.SourceColumn = "IMGBUHSIGN";
            fbParameter238.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Binary;
            fbParameter238.ParameterName = "IMGDIRSIGN";
            fbParameter238.SourceColumn = "IMGDIRSIGN";
            fbParameter239.ParameterName = "BROSPNUM";
            fbParameter239.SourceColumn = "BROSPNUM";
            fbParameter240.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter240.ParameterName = "MULTISEND";
            fbParameter240.SourceColumn = "MULTISEND";
            fbParameter241.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter241.ParameterName = "ORG_TYPE_TELDANEX";
            fbParameter241.SourceColumn = "ORG_TYPE_TELDANEX";
            fbParameter242.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Double;
            fbParameter242.ParameterName = "PROF_RISK_PCT";
            fbParameter242.SourceColumn = "PROF_RISK_PCT";
            fbParameter243.ParameterName = "PROF_RISK";
            fbParameter243.SourceColumn = "PROF_RISK";
            fbParameter244.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter244.ParameterName = "MAINORGSEND";
            fbParameter244.SourceColumn = "MAINORGSEND";
            fbParameter245.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter245.ParameterName = "MAINORGMAIL";
            fbParameter245.SourceColumn = "MAINORGMAIL";
            fbParameter246.ParameterName = "MAINORGXCHGSERT";
            fbParameter246.SourceColumn = "MAINORGXCHGSERT";
            fbParameter247.ParameterName = "DEPTPDR";
            fbParameter247.SourceColumn = "DEPTPDR";
            fbParameter248.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter248.ParameterName = "CHILDORGSEND";
            fbParameter248.SourceColumn = "CHILDORGSEND";
            fbParameter249.ParameterName = "BANKFINID";
            fbParameter249.SourceColumn = "BANKFINID";
            fbParameter250.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter250.ParameterName = "ISGOVORG";
            fbParameter250.SourceColumn = "ISGOVORG";
            fbParameter251.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter251.ParameterName = "GOVTYPE";
            fbParameter251.SourceColumn = "GOVTYPE";
            fbParameter252.ParameterName = "GOVDEPT";
            fbParameter252.SourceColumn = "GOVDEPT";
            fbParameter253.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter253.ParameterName = "USESDOMAIL";
            fbParameter253.SourceColumn = "USESDOMAIL";
            fbParameter254.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter254.ParameterName = "USESHORTCURRENCY";
            fbParameter254.SourceColumn = "USESHORTCURRENCY";
            fbParameter255.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter255.ParameterName = "ISDEPT";
            fbParameter255.SourceColumn = "ISDEPT";
            fbParameter256.ParameterName = "HIGHERORGNAME";
            fbParameter256.SourceColumn = "HIGHERORGNAME";
            fbParameter257.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter257.ParameterName = "BANKFINTYPE";
            fbParameter257.SourceColumn = "BANKFINTYPE";
            fbParameter258.ParameterName = "PFUOGU";
            fbParameter258.SourceColumn = "PFUOGU";
            fbParameter259.ParameterName = "RESIDENT";
            fbParameter259.SourceColumn = "RESIDENT";
            fbParameter260.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter260.ParameterName = "VUPL_ZP1";
            fbParameter260.SourceColumn = "VUPL_ZP1";
            fbParameter261.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter261.ParameterName = "VUPL_ZP2";
            fbParameter261.SourceColumn = "VUPL_ZP2";
            fbParameter262.ParameterName = "TAXINSPNUMFIN";
            fbParameter262.SourceColumn = "TAXINSPNUMFIN";
            fbParameter263.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter263.ParameterName = "PRINTIMGSIGN";
            fbParameter263.SourceColumn = "PRINTIMGSIGN";
            fbParameter264.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter264.ParameterName = "INDFOP";
            fbParameter264.SourceColumn = "INDFOP";
            fbParameter265.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter265.ParameterName = "ORGMAIN";
            fbParameter265.SourceColumn = "ORGMAIN";
            fbParameter266.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter266.ParameterName = "MFOFSS";
            fbParameter266.SourceColumn = "MFOFSS";
            fbParameter267.ParameterName = "ACCFSS";
            fbParameter267.Size = 200;
            fbParameter267.SourceColumn = "ACCFSS";
            fbParameter268.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter268.ParameterName = "NNSIGNERCHECK";
            fbParameter268.SourceColumn = "NNSIGNERCHECK";
            fbParameter269.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter269.ParameterName = "AUTOEXPORTPDF";
            fbParameter269.SourceColumn = "AUTOEXPORTPDF";
            fbParameter270.ParameterName = "PDFEXPPATH";
            fbParameter270.SourceColumn = "PDFEXPPATH";
            fbParameter271.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter271.ParameterName = "PDFEXPORTINTERVAL";
            fbParameter271.SourceColumn = "PDFEXPORTINTERVAL";
            fbParameter272.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Binary;
            fbParameter272.ParameterName = "IMGNNSTAMP";
            fbParameter272.SourceColumn = "IMGNNSTAMP";
            fbParameter273.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter273.ParameterName = "BINARIZEIMG";
            fbParameter273.SourceColumn = "BINARIZEIMG";
            fbParameter274.ParameterName = "ACCNUM_NDS";
            fbParameter274.SourceColumn = "ACCNUM_NDS";
            fbParameter275.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter275.ParameterName = "REGLIMITHIDE";
            fbParameter275.SourceColumn = "REGLIMITHIDE";
            fbParameter276.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter276.ParameterName = "CDOCCNTUSR";
            fbParameter276.SourceColumn = "CDOCCNTUSR";
            fbParameter277.ParameterName = "FSSTVPNUM";
            fbParameter277.SourceColumn = "FSSTVPNUM";
            fbParameter278.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter278.ParameterName = "USE_MAIN_NAME";
            fbParameter278.SourceColumn = "USE_MAIN_NAME";
            fbParameter279.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter279.ParameterName = "EXCISESPOILERHIDE";
            fbParameter279.SourceColumn = "EXCISESPOILERHIDE";
            fbParameter280.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter280.ParameterName = "PROCPTAX";
            fbParameter280.SourceColumn = "PROCPTAX";
            fbParameter281.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter281.ParameterName = "PRINTIMGSTAMP";
            fbParameter281.SourceColumn = "PRINTIMGSTAMP";
            fbParameter282.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter282.ParameterName = "RTFSIGNERCHECK";
            fbParameter282.SourceColumn = "RTFSIGNERCHECK";
            this.cmdUpdateOrg.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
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
            fbParameter179,
            fbParameter180,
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
            fbParameter253,
            fbParameter254,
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
            fbParameter271,
            fbParameter272,
            fbParameter273,
            fbParameter274,
            fbParameter275,
            fbParameter276,
            fbParameter277,
            fbParameter278,
            fbParameter279,
            fbParameter280,
            fbParameter281,
            fbParameter282});
            this.daOrgBank.DeleteCommand = this.cmdDeleteOrgBank;
            this.daOrgBank.InsertCommand = this.cmdInsertOrgBank;
            this.daOrgBank.SelectCommand = this.cmdSelectOrgBank;
            this.daOrgBank.UpdateCommand = this.cmdUpdateOrgBank;
            this.cmdDeleteOrgBank.CommandText = "DELETE FROM ORGBNK WHERE CODE = @CODE";
            this.cmdDeleteOrgBank.CommandTimeout = 30;
            fbParameter283.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter283.ParameterName = "CODE";
            fbParameter283.SourceColumn = "CODE";
            this.cmdDeleteOrgBank.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter283});
            this.cmdInsertOrgBank.CommandText = "INSERT INTO ORGBNK (CODE, \n  ORG,\n  MAIN,\n  ACCTYPE,\n  BANK,\n  CURRENCY,\n  A" +
                "CCNUM)\nVALUES(@CODE, " +
                " @ORG, " +
                " @MAIN, " +
                " @ACCTYPE, " +
                " @BANK, " +
                " @CURRENCY," +
                "@ACCNUM)";
            this.cmdInsertOrgBank.CommandTimeout = 30;
            fbParameter284.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter284.ParameterName = "ORG";
            fbParameter284.SourceColumn = "ORG";
            fbParameter285.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter285.ParameterName = "MAIN";
            fbParameter285.SourceColumn = "MAIN";
            fbParameter286.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter286.ParameterName = "ACCTYPE";
            fbParameter286.SourceColumn = "ACCTYPE";
            fbParameter287.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter287.ParameterName = "BANK";
            fbParameter287.SourceColumn = "BANK";
            fbParameter288.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter288.ParameterName = "CURRENCY";
            fbParameter288.SourceColumn = "CURRENCY";
            fbParameter289.ParameterName = "ACCNUM";
            fbParameter289.SourceColumn = "ACCNUM";
            fbParameter290.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter290.ParameterName = "CODE";
            fbParameter290.SourceColumn = "CODE";
            this.cmdInsertOrgBank.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter284,
            fbParameter285,
            fbParameter286,
            fbParameter287,
            fbParameter288,
            fbParameter289,
            fbParameter290});
            this.cmdSelectOrgBank.CommandText = resources.GetString("cmdSelectOrgBank.CommandText");
            this.cmdSelectOrgBank.CommandTimeout = 30;
            fbParameter291.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter291.ParameterName = "CODE";
            this.cmdSelectOrgBank.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter291});
            this.cmdUpdateOrgBank.CommandText = "UPDATE ORGBNK SET  ORG = @ORG,  MAIN = @MAIN,  ACCTYPE = @ACCTYPE,  BANK = @BANK" +
                ",  CURRENCY = @CURRENCY,  ACCNUM = @ACCNUM WHERE CODE = @CODE";
            this.cmdUpdateOrgBank.CommandTimeout = 30;
            fbParameter292.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter292.ParameterName = "ORG";
            fbParameter292.SourceColumn = "ORG";
            fbParameter293.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter293.ParameterName = "MAIN";
            fbParameter293.SourceColumn = "MAIN";
            fbParameter294.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter294.ParameterName = "ACCTYPE";
            fbParameter294.SourceColumn = "ACCTYPE";
            fbParameter295.ParameterName = "BANK";
            fbParameter295.SourceColumn = "BANK";
            fbParameter296.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter296.ParameterName = "CURRENCY";
            fbParameter296.SourceColumn = "CURRENCY";
            fbParameter297.ParameterName = "ACCNUM";
            fbParameter297.SourceColumn = "ACCNUM";
            fbParameter298.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter298.ParameterName = "CODE";
            fbParameter298.SourceColumn = "CODE";
            this.cmdUpdateOrgBank.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter292,
            fbParameter293,
            fbParameter294,
            fbParameter295,
            fbParameter296,
            fbParameter297,
            fbParameter298});
            this.daOrgAdr.DeleteCommand = this.cmdDeleteOrgAdr;
            this.daOrgAdr.InsertCommand = this.cmdInsertOrgAdr;
            this.daOrgAdr.SelectCommand = this.cmdSelectOrgAdr;
            this.daOrgAdr.UpdateCommand = this.cmdUpdateOrgAdr;
            this.cmdDeleteOrgAdr.CommandText = "DELETE FROM ORGADR WHERE CODE = @CODE";
            this.cmdDeleteOrgAdr.CommandTimeout = 30;
            fbParameter299.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter299.ParameterName = "CODE";
            fbParameter299.SourceColumn = "CODE";
            this.cmdDeleteOrgAdr.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter299});
            this.cmdInsertOrgAdr.CommandText = resources.GetString("cmdInsertOrgAdr.CommandText");
            this.cmdInsertOrgAdr.CommandTimeout = 30;
            fbParameter300.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter300.ParameterName = "ORG";
            fbParameter300.SourceColumn = "ORG";
            fbParameter301.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter301.ParameterName = "COUNTRY";
            fbParameter301.SourceColumn = "COUNTRY";
            fbParameter302.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt;
            fbParameter302.ParameterName = "JUR";
            fbParameter302.SourceColumn = "JUR";
            fbParameter303.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter303.ParameterName = "REGION";
            fbParameter303.SourceColumn = "REGION";
            fbParameter304.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter304.ParameterName = "AREA";
            fbParameter304.SourceColumn = "AREA";
            fbParameter305.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter305.ParameterName = "LOCALITY";
            fbParameter305.SourceColumn = "LOCALITY";
            fbParameter306.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter306.ParameterName = "DISTRICT";
            fbParameter306.SourceColumn = "DISTRICT";
            fbParameter307.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter307.ParameterName = "STREET";
            fbParameter307.SourceColumn = "STREET";
            fbParameter308.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter308.ParameterName = "STREETCAT";
            fbParameter308.SourceColumn = "STREETCAT";
            fbParameter309.ParameterName = "ZIP";
            fbParameter309.SourceColumn = "ZIP";
            fbParameter310.ParameterName = "BUILDNUM";
            fbParameter310.SourceColumn = "BUILDNUM";
            fbParameter311.ParameterName = "BUILDLETTER";
            fbParameter311.SourceColumn = "BUILDLETTER";
            fbParameter312.ParameterName = "CORPSNUM";
            fbParameter312.SourceColumn = "CORPSNUM";
            fbParameter313.ParameterName = "APARTNUM";
            fbParameter313.SourceColumn = "APARTNUM";
            fbParameter314.ParameterName = "EMAIL";
            fbParameter314.SourceColumn = "EMAIL";
            fbParameter315.ParameterName = "WWW";
            fbParameter315.SourceColumn = "WWW";
            fbParameter316.ParameterName = "ADDADDR";
            fbParameter316.SourceColumn = "ADDADDR";
            fbParameter317.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter317.ParameterName = "CODE";
            fbParameter317.SourceColumn = "CODE";
            fbParameter318.ParameterName = "TRUNK";
            fbParameter318.SourceColumn = "TRUNK";
            fbParameter319.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter319.ParameterName = "APARTTYPE";
            fbParameter319.SourceColumn = "APARTTYPE";
            fbParameter320.ParameterName = "CITYTYPE";
            fbParameter320.SourceColumn = "CITYTYPE";
            fbParameter321.ParameterName = "FULLORGADR";
            fbParameter321.SourceColumn = "FULLORGADR";
            fbParameter322.ParameterName = "STREET_NAME";
            fbParameter322.SourceColumn = "STREET_NAME";
            this.cmdInsertOrgAdr.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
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
            fbParameter313,
            fbParameter314,
            fbParameter315,
            fbParameter316,
            fbParameter317,
            fbParameter318,
            fbParameter319,
            fbParameter320,
            fbParameter321,
            fbParameter322});
            this.cmdSelectOrgAdr.CommandText = resources.GetString("cmdSelectOrgAdr.CommandText");
            this.cmdSelectOrgAdr.CommandTimeout = 30;
            fbParameter323.FbDbType = FirebirdSql.Data.FirebirdClient.FbDbType.Integer;
            fbParameter323.ParameterName = "CODE";
            this.cmdSelectOrgAdr.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            fbParameter323});
            this.cmdUpdateOrgAdr.CommandText = resources.GetString("cmdUpdateOrgAdr.CommandText");
            this.cmdUpdateOrgAdr.CommandTimeout = 30;
        }
    }
}
