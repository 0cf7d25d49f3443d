using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using ZvData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// A plain stand-in of the vendor's remote web support service, published for IWebSupport: on the product the
	/// server relays these calls to that service, which is not rebuilt here. The support chat is kept on this server
	/// (tables WEBCHAT and WEBCHATMSG of the database that global.xml names, PostgreSQL or Firebird): a chat is opened, its messages sent
	/// and read back, and it is closed with the helpful question or a call-back request. No operator answers here,
	/// so each message sent is answered "no consultant" and the chat offers the call-back; no frequent questions
	/// are offered. The sign-in, billing and licence calls refuse or answer unpaid (no token, no invoice, no grant);
	/// the organisation's SIUR readings come from its own SIUR service (LoadSIURData); the news and the other services
	/// throw NotImplementedException.
	/// </summary>
	public class WebSupport : MarshalByRefObject, IWebSupport
	{
		public int? CreateWebChat(object userID, object userLogin, object currentFirmEDRPOU, object currentFirmDept, object currentFirmName)
		{
			return Convert.ToInt32(Insert("INSERT INTO WEBCHAT (USERID, USERLOGIN, EDRPOU, DEPT, FIRMNAME, OPENDATE) VALUES (@user, @login, @edrpou, @dept, @name, @date) RETURNING CODE",
				"user", Convert.ToInt64(userID), "login", Convert.ToString(userLogin), "edrpou", Convert.ToString(currentFirmEDRPOU), "dept", Convert.ToString(currentFirmDept),
				"name", Convert.ToString(currentFirmName), "date", DateTime.Now));
		}

		/// <summary>No operator to connect on this server.</summary>
		public void ConnectChat(int value) { }

		/// <summary>The client's own polling times (none given) and no frequent questions.</summary>
		public WebChatParam ChatOpen(int webChatId)
		{
			return new WebChatParam { PopularQuestions = new Popularquestion[0] };
		}

		public WebChatParam ChatOpenWithQuestionId(int webChatId, int questionId)
		{
			return ChatOpen(webChatId);
		}

		public List<WebChatItem> ChatReceive(int webChatId, int lastId)
		{
			return Items("IDCHAT = @chat AND CODE > @last", "chat", webChatId, "last", lastId);
		}

		public WebChatItem ChatSend(int webChatId, string text, int? questionId)
		{
			return Send(webChatId, text, null, questionId);
		}

		public WebChatItem ChatSendAttachment(int webChatId, string fileBase64, int? questionId)
		{
			return Send(webChatId, null, fileBase64, questionId);
		}

		public void CloseChat(int webChatId, int? questionId)
		{
			CloseChat(webChatId, null, null, questionId);
		}

		/// <summary>The chat ends; with a phone, as a request to call the user back about the text.</summary>
		public void CloseChat(int webChatId, string phone, string text, int? questionId)
		{
			DB.ExecuteNC("UPDATE WEBCHAT SET CLOSEDATE = @date, QUESTIONID = @q, PHONE = @phone, REQTEXT = @text WHERE CODE = @chat",
				"date", DateTime.Now, "q", (object)questionId ?? DBNull.Value, "phone", (object)phone ?? DBNull.Value, "text", (object)text ?? DBNull.Value, "chat", webChatId);
		}

		/// <summary>The user's message kept under the chat's login; no consultant is there to take it.</summary>
		private static WebChatItem Send(int webChatId, string text, string attach, int? questionId)
		{
			object code = Insert("INSERT INTO WEBCHATMSG (IDCHAT, MSGDATE, DISPLAYNAME, MESSAGE, ISMY, QUESTIONID, ATTACH)"
				+ " VALUES (@chat, @date, (SELECT USERLOGIN FROM WEBCHAT WHERE CODE = @chat), @msg, 1, @q, @attach) RETURNING CODE",
				"date", DateTime.Now, "msg", (object)text ?? "", "q", (object)questionId ?? DBNull.Value, "attach", (object)attach ?? DBNull.Value, "chat", webChatId);
			WebChatItem item = Items("CODE = @code", "code", Convert.ToInt32(code))[0];
			item.NoConsultant = true;
			return item;
		}

		/// <summary>An insert that returns the new row's code, on the main connection (the read one is read-only on Firebird).</summary>
		private static object Insert(string sql, params object[] prms)
		{
			using (var con = DB.NewConnect())
				return DB.ExecuteScalar(con, sql, prms);
		}

		private static List<WebChatItem> Items(string where, params object[] prms)
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT CODE, MSGDATE, DISPLAYNAME, MESSAGE, ISMY FROM WEBCHATMSG WHERE " + where + " ORDER BY CODE", prms);
			var items = new List<WebChatItem>();
			foreach (DataRow r in rows.Rows)
				items.Add(new WebChatItem { Id = Convert.ToInt32(r["CODE"]), Date = Convert.ToDateTime(r["MSGDATE"]), DisplayName = Convert.ToString(r["DISPLAYNAME"]),
					Message = Convert.ToString(r["MESSAGE"]), IsMyMessage = Convert.ToInt32(r["ISMY"]) == 1 });
			return items;
		}

		/// <summary>No proxy: this server reaches the web directly.</summary>
		public System.Net.IWebProxy GetWebProxy(string p1, object userID, out object p3) { p3 = null; return null; }
		/// <summary>The models the order form shows (338M, 337K, 338S), none to be had: nothing can be ordered.</summary>
		public ZvitInterface.Model.TokensModel getTokenInfo(string edrpou, long userID)
		{
			var tokens = new ZvitInterface.Model.TokensModel();
			foreach (string model in new[] { "338M", "337K", "338S" })
				tokens.Prices[model] = new ZvitInterface.Model.TokensModel.TokenPrice();
			return tokens;
		}
		/// <summary>No invoice of the licence comes from here (the caller falls back to its own offer).</summary>
		public string GetSpecifiedLicInvoiceInfo(object currentFirmEDRPOU, object userID, int p3) { return null; }
		/// <summary>The integration request does not reach the vendor.</summary>
		public bool SendToIsProIntegration(object userID, Dictionary<string, string> inputParams) { return false; }
		public void SendRequestToIsPro(string p1, object userID, object currentFirm, object p4, object p5) { throw Refused(); }
		public ZvitInterface.ResponseBratavexApiAccountExist BratavexApiAccountExist(object userID, string url, System.Collections.Specialized.NameValueCollection data) { throw Refused(); }
		public ZvitInterface.ResponseBratavexApiAccessToken BratavexApiAccountLogin(object userID, string url, System.Collections.Specialized.NameValueCollection data) { throw Refused(); }
		public ZvitInterface.ResponseBratavexApiRegistryAccount BratavexApiRegistryAccount(object userID, string url, System.Collections.Specialized.NameValueCollection data) { throw Refused(); }
		public ZvitInterface.ResponseBratavexApiAccountVerifyPhone BratavexApiAccountVerifyPhone(object userID, string url, System.Collections.Specialized.NameValueCollection data) { throw Refused(); }
		public ZvitInterface.ResponseBratavexApiEnterpriseSet BratavexApiEnterpriseSet(object userID, string url, string token, System.Collections.Specialized.NameValueCollection data) { throw Refused(); }
		public ZvitInterface.ResponseBratavexApiEnterpriseEula BratavexApiEnterpriseEula(object userID, string url, string token, System.Collections.Specialized.NameValueCollection data) { throw Refused(); }
		public ZvitInterface.ResponseBratavexApiEnterpriseSet BratavexApiImportDoc(object userID, string url, string token, Dictionary<string, string> data) { throw Refused(); }
		public void BratavexApiImportSpr(object userID, string p2, string token, Dictionary<string, string> data) { throw Refused(); }
		public byte[] TransferToBratavex(object userID, string url, object p3) { throw Refused(); }
		public ZvitData.CertDS.CERTIFDataTable GetBratavexEncryptCert(long userId) { throw Refused(); }
		public bool MobiAccessAddPhone(object userID, byte[] buf) { throw Refused(); }
		public byte[] MobiAccessAddPhoneSignData(string phone, string userName, object currentFirm) { throw Refused(); }
		public bool MobiAccessDelPhone(object userID, byte[] buf) { throw Refused(); }
		public byte[] MobiAccessDelPhoneSignData(object p1, object currentFirmEDRPOU, object currentFirmDept) { throw Refused(); }
		public byte[] MobiAccessGetCert(object userID) { throw Refused(); }
		public bool MobiAccessHasPhones(object userID, object currentFirmEDRPOU, object currentFirmDept) { throw Refused(); }
		public byte[] MobiAccessGetListSignData(string currentFirmEDRPOU, string currentFirmDept) { throw Refused(); }
		public List<ZvitInterface.MobiAccessPhone> MobiAccessGetList(long userID, byte[] signedData) { throw Refused(); }

		/// <summary>The sign-in, account and payment calls of the vendor's service: refused, this server is not that service.</summary>
		private static Exception Refused()
		{
			return new NotSupportedException("The vendor's web support service is not reached from this server: no sign-in, payment or licence is granted.");
		}

		public void DownloadNews(object currentFirmEDRPOU, object userID) { throw new NotImplementedException(); }
		public void DownloadNewsText(object userID, out int total, out int uncahed) { throw new NotImplementedException(); }
		public void DownloadVBNews(object currentFirmEDRPOU, object userID) { throw new NotImplementedException(); }
		public void FindNews(string key, object userID, ref List<ZvitInterface.MeNewsDBItem> foundNewsBB) { throw new NotImplementedException(); }
		public void FindVBNews(string key, object userID, ref List<ZvitInterface.MeNewsVBDBItem> foundNewsVB) { throw new NotImplementedException(); }
		public void GetNews(ZvitInterface.MeNewsItemFlag? itemFlag, ZvitInterface.MeNewsItemOrgType? itemOrgType, out List<ZvitInterface.MeNewsDBItem> allNews, out List<ZvitInterface.MeNewsDBItem> hotNews) { throw new NotImplementedException(); }
		public ZvitInterface.MeNewsDBItem GetNewsItemByLocalUrlFromDb(string p1) { throw new NotImplementedException(); }
		public void GetVBNews(ZvitInterface.MeNewsVBItemFlag? filter, out List<ZvitInterface.MeNewsVBDBItem> allNews) { throw new NotImplementedException(); }
		public string GetVerDocking(object userID) { throw new NotImplementedException(); }
		/// <summary>
		/// The organisation's readings of its tank gauges and flow meters, loaded from its SIUR service at the address, port and
		/// login that Параметри організації keeps (ORGSIURPRM): http://address:port/api.v1/tanks and /pumps answer each a JSON
		/// list of readings under the columns of their books (HBTANKSTATE, HBPUMPSTATE); those newer than the organisation's
		/// last reading are added to its books, or, with p3 (Заповнити всі таблиці), the books are loaded again whole. False,
		/// with the error in apiErrors, where the service is not turned on, not reached or refuses.
		/// </summary>
		public bool LoadSIURData(object currentFirm, object userID, bool p3, object apiErrors)
		{
			var error = (APIErrorInfo)apiErrors;
			long firm = Convert.ToInt64(currentFirm);
			DataRow prm = new Org().GetOrgSIURPrm(firm, false).Rows.Cast<DataRow>().FirstOrDefault();
			if (prm == null || Convert.ToInt32(prm["ISUSESIUR"]) == 0)
			{
				error.ErrorText = "Підключення до СІУР не увімкнено";
				return false;
			}
			string tanks, pumps;
			try
			{
				using (var web = new WebClient { Encoding = Encoding.UTF8 })
				{
					web.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(prm["LOGIN"] + ":" + prm["PWD"]));
					string url = "http://" + prm["ADRRSRW"] + (Convert.ToInt32(prm["PORT"]) > 0 ? ":" + prm["PORT"] : "") + "/api.v1/";
					tanks = web.DownloadString(url + "tanks");
					pumps = web.DownloadString(url + "pumps");
				}
			}
			catch (WebException ex)
			{
				error.IsServiceDown = ex.Response == null;
				error.ErrorText = "Сервер СІУР: " + ex.Message;
				return false;
			}
			using (DbConnection con = DB.NewConnect())
			{
				StoreReadings<ZvitData.SIURDS.HBTANKSTATEDataTable>(con, firm, tanks, p3);
				StoreReadings<ZvitData.SIURDS.HBPUMPSTATEDataTable>(con, firm, pumps, p3);
			}
			return true;
		}

		private static void StoreReadings<T>(DbConnection con, long firm, string json, bool refillAll) where T : DataTable, new()
		{
			T book = new T();
			string[] columns = book.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
			if (refillAll)
				DB.Execute(con, "DELETE FROM " + book.TableName + " WHERE IDORG = @org", "org", firm);
			object last = DB.ExecuteScalar(con, "SELECT MAX(DTCLIENT) FROM " + book.TableName + " WHERE IDORG = @org", "org", firm);
			string sql = "INSERT INTO " + book.TableName + " (IDORG, " + string.Join(", ", columns) + ") VALUES (@IDORG, @" + string.Join(", @", columns) + ")";
			foreach (DataRow row in JsonConvert.DeserializeObject<T>(json).Rows)
			{
				if (last is DateTime && !(row["DTCLIENT"] is DateTime && (DateTime)row["DTCLIENT"] > (DateTime)last))
					continue;
				var prms = new List<object> { "IDORG", firm };
				foreach (string column in columns)
					prms.AddRange(new[] { column, row[column] });
				DB.Execute(con, sql, prms.ToArray());
			}
		}
		public void UpdateNewsBBStat(object userID, object currentFirmEDRPOU, long id) { throw new NotImplementedException(); }
		public void UpdateNewsVBStat(object userID, object currentFirmEDRPOU, long id) { throw new NotImplementedException(); }
		public string GetNewsItemText(ZvitInterface.MeNewsDBItem dBItem, long userID) { throw new NotImplementedException(); }
	}
}
