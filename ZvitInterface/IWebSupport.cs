using System;

namespace ZvitInterface
{
	public interface IWebSupport
	{
		/// <summary>Whether an account with the phone exists on the web service at url.</summary>
		ZvitInterface.ResponseBratavexApiAccountExist BratavexApiAccountExist(object userID, string url, System.Collections.Specialized.NameValueCollection data);
		/// <summary>Logs in (grant_type password) and answers the token and the account's enterprises.</summary>
		ZvitInterface.ResponseBratavexApiAccessToken BratavexApiAccountLogin(object userID, string url, System.Collections.Specialized.NameValueCollection data);
		ZvitInterface.ResponseBratavexApiRegistryAccount BratavexApiRegistryAccount(object userID, string url, System.Collections.Specialized.NameValueCollection data);
		ZvitInterface.ResponseBratavexApiAccountVerifyPhone BratavexApiAccountVerifyPhone(object userID, string url, System.Collections.Specialized.NameValueCollection data);
		ZvitInterface.ResponseBratavexApiEnterpriseSet BratavexApiEnterpriseSet(object userID, string url, string token, System.Collections.Specialized.NameValueCollection data);
		ZvitInterface.ResponseBratavexApiEnterpriseEula BratavexApiEnterpriseEula(object userID, string url, string token, System.Collections.Specialized.NameValueCollection data);
		/// <summary>Imports one document (its export, status and dates) into the enterprise on the web service.</summary>
		ZvitInterface.ResponseBratavexApiEnterpriseSet BratavexApiImportDoc(object userID, string url, string token, System.Collections.Generic.Dictionary<string, string> data);
		void BratavexApiImportSpr(object userID, string p2, string token, System.Collections.Generic.Dictionary<string, string> data);
		/// <summary>Ends the chat; questionId is the frequent question whose answer the user found helpful.</summary>
		void CloseChat(int webChatId, int? questionId);
		/// <summary>Ends the chat with a request to call the user back at the phone, with the text of the question.</summary>
		void CloseChat(int webChatId, string phone, string text, int? questionId);
		void ConnectChat(int value);
		int? CreateWebChat(object userID, object userLogin, object currentFirmEDRPOU, object currentFirmDept, object currentFirmName);
		void DownloadNews(object currentFirmEDRPOU, object userID);
		void DownloadNewsText(object userID, out int total, out int uncahed);
		void DownloadVBNews(object currentFirmEDRPOU, object userID);
		void FindNews(string key, object userID, ref System.Collections.Generic.List<ZvitInterface.MeNewsDBItem> foundNewsBB);
		void FindVBNews(string key, object userID, ref System.Collections.Generic.List<ZvitInterface.MeNewsVBDBItem> foundNewsVB);
		ZvitData.CertDS.CERTIFDataTable GetBratavexEncryptCert(long userId);
		void GetNews(ZvitInterface.MeNewsItemFlag? itemFlag, ZvitInterface.MeNewsItemOrgType? itemOrgType, out System.Collections.Generic.List<ZvitInterface.MeNewsDBItem> allNews, out System.Collections.Generic.List<ZvitInterface.MeNewsDBItem> hotNews);
		ZvitInterface.MeNewsDBItem GetNewsItemByLocalUrlFromDb(string p1);
		string GetSpecifiedLicInvoiceInfo(object currentFirmEDRPOU, object userID, int p3);
		void GetVBNews(ZvitInterface.MeNewsVBItemFlag? filter, out System.Collections.Generic.List<ZvitInterface.MeNewsVBDBItem> allNews);
		string GetVerDocking(object userID);
		System.Net.IWebProxy GetWebProxy(string p1, object userID, out object p3);
		bool LoadSIURData(object currentFirm, object userID, bool p3, object apiErrors);
		bool MobiAccessAddPhone(object userID, byte[] buf);
		byte[] MobiAccessAddPhoneSignData(string phone, string userName, object currentFirm);
		bool MobiAccessDelPhone(object userID, byte[] buf);
		byte[] MobiAccessDelPhoneSignData(object p1, object currentFirmEDRPOU, object currentFirmDept);
		byte[] MobiAccessGetCert(object userID);
		bool MobiAccessHasPhones(object userID, object currentFirmEDRPOU, object currentFirmDept);
		/// <summary>The request for the firm's list of phones, to be signed and encrypted for MobiAccessGetList.</summary>
		byte[] MobiAccessGetListSignData(string currentFirmEDRPOU, string currentFirmDept);
		/// <summary>The firm's phones, for the signed and encrypted request of MobiAccessGetListSignData.</summary>
		System.Collections.Generic.List<ZvitInterface.MobiAccessPhone> MobiAccessGetList(long userID, byte[] signedData);
		/// <summary>The tokens the web service offers the organisation, with their prices (FormBuyToken).</summary>
		ZvitInterface.Model.TokensModel getTokenInfo(string edrpou, long userID);
		void SendRequestToIsPro(string p1, object userID, object currentFirm, object p4, object p5);
		bool SendToIsProIntegration(object userID, System.Collections.Generic.Dictionary<string, string> inputParams);
		byte[] TransferToBratavex(object userID, string url, object p3);
		void UpdateNewsBBStat(object userID, object currentFirmEDRPOU, long id);
		void UpdateNewsVBStat(object userID, object currentFirmEDRPOU, long id);
		/// <summary>Opens the chat with an operator: the polling times and the frequent questions.</summary>
		ZvitInterface.WebChatParam ChatOpen(int webChatId);
		/// <summary>Opens the chat on one of the frequent questions.</summary>
		ZvitInterface.WebChatParam ChatOpenWithQuestionId(int webChatId, int questionId);
		/// <summary>The chat's messages after the one numbered lastId.</summary>
		System.Collections.Generic.List<ZvitInterface.WebChatItem> ChatReceive(int webChatId, int lastId);
		/// <summary>Sends the user's text; the answer is the message as the chat shows it.</summary>
		ZvitInterface.WebChatItem ChatSend(int webChatId, string text, int? questionId);
		/// <summary>Sends a file (as base64 text); the answer is the message as the chat shows it.</summary>
		ZvitInterface.WebChatItem ChatSendAttachment(int webChatId, string fileBase64, int? questionId);
		string GetNewsItemText(ZvitInterface.MeNewsDBItem dBItem, long userID);
	}
}
