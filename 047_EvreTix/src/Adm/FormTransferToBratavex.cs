/*
 * Runs a modal wizard that moves the current organization's documents and reference tables to a
 * remote web service through HTTP form posts. The Next button drives every step. ultraBtNext_Click
 * calls ChangeSequenceTabs, which runs the step for the current tab (account lookup, login,
 * registration, SMS code, contract signing or transfer) and records in sequenceTabs which tab
 * comes next; the click then moves to that tab. Login stores a bearer token in a field that every
 * later upload reuses. The transfer step first exports reference tables to DBF files and uploads
 * them, then sends documents on a BackgroundWorker with up to ten parallel uploads, and its
 * completion handler shows the result page.
 */
namespace EvreTix.Adm
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Data;
	using System.IO;
	using System.Linq;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows.Forms;

	using Common.UI;

	using MELVILIA.Config;

	using Infragistics.Win;
	using Resources = EvreTix.Properties.Resources;
	using Infragistics.Win.FormattedLinkLabel;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinTabControl;

	using ZvitClientInterface;
	using ZvitClientInterface.Client;

	using ZvitData;

	using EvreTix.Doc;
	using EvreTix.Properties;

	using ZvitInterface;
	using ZvitInterface.RTFDoc;

	using ZvitShared;

	public partial class FormTransferToBratavex : FormZBase
	{
		#region Apis

		/// <summary>
		/// Relative API paths. ConcatURL joins each one to apiUrl with a slash, so
		/// "Api/Account/Exist" becomes apiUrl + "/Api/Account/Exist".
		/// </summary>
		private const string ApiAccountRegister = "Api/Account/Register";
		private const string ApiAccountExist = "Api/Account/Exist";
		private const string ApiAccountVerifyPhone = "Api/Account/VerifyPhone";
		private const string ApiEnterpriseSet = "Api/Enterprise/Set";
		private const string ApiEnterpriseEula = "Api/Enterprise/Eula";
		private const string ApiImportDoc = "Api/Import/Doc";
		private const string ApiImportSprPerson = "Api/Import/SprPersons";
		private const string ApiImportSprShareholders = "Api/Import/SprShareholders";
		private const string ApiImportSprOtherPersons = "Api/Import/SprOtherPersons";
		private const string ApiImportSprPartners = "Api/Import/SprPartners";
		private const string ApiImportSprGoods = "Api/Import/SprGoods";
		private const string ApiImportSprGeneral = "Api/Import/SprGeneral";
		/// <summary>
		/// Token endpoint. The requests sent to it use the OAuth 2 password grant fields
		/// grant_type, username and password.
		/// </summary>
		private const string ApiToken = "token";		

		#endregion

		#region Public Methods

		/// <summary>
		/// Entry point. An organization with a non-empty branch code gets an information box and no
		/// wizard. Otherwise the form is shown modally, and this call returns only after the form
		/// closes.
		/// </summary>
		public static void Run(IMainWindow w)
		{
			if (!string.IsNullOrEmpty(Globals.CurrentFirmDept))
			{
				MsgBox.Show("Перенесення документів можливо тільки для підприємств без коду філії. Веб-сервіс СОТА не підтримує роботу організацій з ознакою філії", MessageBoxIcon.Information);
				return;
			}
			FormTransferToBratavex frm = new FormTransferToBratavex(w);
			frm.ShowDialog();
		}

		#endregion

		#region Private Methods

		private string[] arrayOfMonth = new[] { "Січень", "Лютий", "Березень", "Квітень", "Травень", "Червень", "Липень", "Серпень", "Вересень", "Жовтень", "Листопад", "Грудень" };
		/// <summary>
		/// Card codes to send. CalculateCountOfDocuments fills this list, or the by-period query
		/// does when the month picker is checked, and the parallel loop in Synchronize reads it by
		/// index.
		/// </summary>
		private List<long> documents = new List<long>();
		/// <summary>
		/// Maps a card code to the server message for each document the server rejected with code
		/// -2 or -3. It is a concurrent dictionary because up to ten upload threads add to it at
		/// once.
		/// </summary>
		private ConcurrentDictionary<long, string> errorDocs = new ConcurrentDictionary<long, string>();
		/// <summary>
		/// Wizard routing keyed by tab Key: the previous and next tab chosen by the last run of
		/// each step. A null next tab keeps the user on the current page.
		/// </summary>
		private Dictionary<string, SelectedTabProperty> sequenceTabs = new Dictionary<string, SelectedTabProperty>();
		/// <summary>
		/// Read once from the global config when the type is first used; every URL is built from it
		/// through ConcatURL.
		/// </summary>
		private static string apiUrl = ObjHelper.GetGlobalConfig.BratavexUrl;
		/// <summary>
		/// The backslashes make the dots literal. Dates therefore go out month first, separated by
		/// dots, with a 24-hour time, whatever the culture's date separator is.
		/// </summary>
		private static string _formatDateTime = "MM\\.dd\\.yyyy HH:mm:ss";
		/// <summary>
		/// Bearer token from the last successful login or refresh; every upload call reads it.
		/// </summary>
		private string token;
		/// <summary>
		/// Serializes RefreshToken calls made from the parallel upload threads.
		/// </summary>
		private readonly object tokenLock = new object();
		/// <summary>
		/// Phone and password are copied here by Synchronize before the worker starts. RefreshToken
		/// can then log in again without touching UI controls from worker threads.
		/// </summary>
		private string tokenPhone;
		private string tokenPassword;
		/// <summary>
		/// Agreement bytes, decoded from base64 by SetEULA and signed by SignContract.
		/// </summary>
		private byte[] EULA;
		/// <summary>
		/// Set by the progress dialog's cancel callback and checked by each loop iteration.
		/// sendError, next to it, is set when an upload fails with a connection-type error.
		/// </summary>
		private bool processCancelled;
		private bool sendError;
		/// <summary>
		/// Worker threads increment this with Interlocked; the progress display and the final
		/// message both read it.
		/// </summary>
		private int synchronizedDocuments;
		/// <summary>
		/// Formatted link text that is appended to the finish page messages.
		/// </summary>
		private string bratavexAccountLogin;
		/// <summary>
		/// A format string, not an interpolation: "{0}" sits inside the literal passed to
		/// ConcatURL, so it survives. It is later filled with the digit-only phone through
		/// string.Format.
		/// </summary>
		private string repeatRegistrationPass;
		/// <summary>
		/// Bounds of the period covered by the documents to send, filled by reference in
		/// CalculateCountOfDocuments.
		/// </summary>
		private DateTime begin;
		private DateTime end;
		private IMainWindow mainWindow;

		/// <summary>
		/// The routing entry stored in sequenceTabs for one tab.
		/// </summary>
		private class SelectedTabProperty
		{
			public UltraTab previousTab;
			public UltraTab nextTab;
		}

		/// <summary>
		/// Builds the wizard in its first state. Previous is disabled, consent and the month picker
		/// are unchecked, the picker is shown only when Globals.InZvit is set, and all error
		/// markers are hidden. The link labels get their markup here because their URLs depend on
		/// apiUrl.
		/// </summary>
		public FormTransferToBratavex(IMainWindow w)
		{
			mainWindow = w;
			InitializeComponent();
			if(Globals.InteropMode != PrgInteropMode.Sleek)
			{
				CustomControls.SetButtonsStyle(new[] { this.ultraBtCancel, this.ubtnHelp, this.ultraBtPrevious });
			}
			// Each password editor has one right-side eye button from the designer, and the button
			// stays hidden while its box is empty.
			VisibleShowPasswordBtn();
			RefreshTabs();

			uCEymova2.Checked = false;
			ultraBtPrevious.Enabled = false;
			dTPSendPeriod.Checked = false;
			if (Globals.InZvit)
			{
				dTPSendPeriod.Visible = true;
			}

			uFLForgotPasword.Value = $"<a href=\"{ConcatURL("account/forgotpassword")}\">Забув пароль</a>";
			uFLYgoda.Value = $"Я ознайомлений та погоджуюсь з <a href=\"{ConcatURL("page/zhoda-na-obrobku-personalnykh-danykh")}\">умовами обробки персональних даних</a>";
			uFLeula.Value = $"Для продовження роботи необхідно підписати " +
				$"<a href=\"https://accounting-service.example/enterprise/eula?edrpou=3434343434\">«Угоду про надання послуг»</a>" +
				$" сертифікатом директора. Після підписання угоди буде створено підприємство на веб-сервісі СОТА.\r\n\r\n" +
				$"Для підписання натисніть кнопку \"Далі\"\r\n";
			bratavexAccountLogin = $"Для продовження роботи у веб-сервісі СОТА перейдіть за посиланням <a href=\"{ConcatURL("account/login")}\">{ConcatURL("account/login")}</a>";
			repeatRegistrationPass = $"<a href=\"{ConcatURL("manage/verifyphone?PhoneNumber={0}")}\">Надіслати повторно</a>";
		}

		/// <summary>
		/// The empty mask shows as the 9-character text "+38(0) --". A click then puts the caret at
		/// index 5, right after the fixed "+38(0" prefix, so typing starts at the first editable
		/// digit rather than where the mouse landed.
		/// </summary>
		private void uMEphone_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (uMEphone.Text.Length == 9)
			{
				uMEphone.SelectionStart = 5;
			}
		}

		/// <summary>
		/// Asks the service whether an account exists for the entered phone. It returns null when
		/// the phone is incomplete or the call throws, after showing a message on the phone page.
		/// ChangeSequenceTabs treats null as "stay on this page".
		/// </summary>
		private ResponseBratavexApiAccountExist IsAccountExist()
		{
			string phoneNumber = PreparePhoneNumber(uMEphone.Text);
			// A fully filled mask strips to 38, the fixed 0 and nine typed digits, which is 12
			// characters, so anything shorter is incomplete.
			if (string.IsNullOrEmpty(phoneNumber) || phoneNumber.Length < 12)
			{
				ShowMessage(Resources.SetPhoneNumber, uLphoneErPic, uLphoneErMes);
				return null;
			}

			NameValueCollection data = new NameValueCollection();
			data.Add("Phone", phoneNumber);
			ResponseBratavexApiAccountExist response = null;
			try
			{
				response = ObjHelper.GetWebSupport.BratavexApiAccountExist(Globals.UserID, ConcatURL(ApiAccountExist), data);
			}
			catch (Exception ex)
			{
				ShowMessage(string.Format(Resources.CheckConnection, apiUrl), null, uLphoneErMes);
				Logger.LogException(ex);
			}
			return response;
		}

		/// <summary>
		/// Logs in again with the credentials saved by Synchronize. token is replaced only when a
		/// non-empty token comes back; failures are logged and keep the old token. SendDocument
		/// calls this after the server answers -1.
		/// </summary>
		private void RefreshToken()
		{
			string phoneNumber = tokenPhone;
			NameValueCollection data = new NameValueCollection();
			data.Add("grant_type", "password");
			data.Add("username", phoneNumber);
			data.Add("password", tokenPassword);

			ResponseBratavexApiAccessToken response = null;
			// The network call and the assignment are inside the lock, so threads that hit -1 at
			// the same time log in one after another.
			lock (tokenLock)
			{
				try
				{
					response = ObjHelper.GetWebSupport.BratavexApiAccountLogin(Globals.UserID, ConcatURL(ApiToken), data);
					if (response != null && !string.IsNullOrEmpty(response.Token))
					{
						token = response.Token;
					}
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
				}
			}
		}

		/// <summary>
		/// Runs the login step. It returns true only when login succeeds and the current
		/// organization, matched by EDRPOU, already exists on the service with its agreement
		/// accepted; the caller then counts documents. Every false path shows a message or routes
		/// the wizard through addSequenceTab. A null next tab keeps the user on the page, an
		/// unconfirmed phone leads to VerifyPhone, and an unsigned agreement leads to Contract.
		/// </summary>
		private bool Autorize()
		{
			string phoneNumber = PreparePhoneNumber(uMEphone.Text);
			if (string.IsNullOrEmpty(phoneNumber) || phoneNumber.Length < 12)
			{
				ShowMessage(Resources.SetPhoneNumber, null, uLpwdMes);
				addSequenceTab(ultraTabControl1.SelectedTab, ultraTabControl1.Tabs["CheckAccount"], null);
				return false;
			}
			if (string.IsNullOrEmpty(uTEpwd.Text))
			{
				ShowMessage("Введіть пароль", uLpwdPic, uLpwdMes);
				addSequenceTab(ultraTabControl1.SelectedTab, ultraTabControl1.Tabs["CheckAccount"], null);
				return false;
			}
			NameValueCollection data = new NameValueCollection();
			data.Add("grant_type", "password");
			data.Add("username", phoneNumber);
			// Only the password is trimmed here; the phone is already digits only.
			data.Add("password", uTEpwd.Text.Trim());

			ResponseBratavexApiAccessToken response = null;
			try
			{
				response = ObjHelper.GetWebSupport.BratavexApiAccountLogin(Globals.UserID, ConcatURL(ApiToken), data);
			}
			catch (Exception ex)
			{
				ShowMessage(string.Format(Resources.CheckConnection, apiUrl), null, uLpwdMes);
				addSequenceTab(ultraTabControl1.SelectedTab, ultraTabControl1.Tabs["CheckAccount"], null);
				Logger.LogException(ex);
				return false;
			}
			if (response == null)
			{
				ShowMessage(string.Format(Resources.CheckConnection, apiUrl), null,uLpwdMes);
				return false;
			}
			if (!string.IsNullOrEmpty(response.Error))
			{
				// This error code marks an account whose phone is not yet confirmed. The resend
				// link gets the phone, and the wizard goes to the SMS code page.
				if (response.Error.Equals("unauthorized_client"))
				{
					uFLSMS.Value = string.Format(repeatRegistrationPass, phoneNumber);
					addSequenceTab(ultraTabControl1.SelectedTab, ultraTabControl1.Tabs["CheckAccount"], ultraTabControl1.Tabs["VerifyPhone"]);
				}
				else if(response.Error.Equals("invalid_grant"))
				{
					ShowMessage("Неправильний номер телефона або пароль", uLpwdPic, uLpwdMes);
					addSequenceTab(ultraTabControl1.SelectedTab, ultraTabControl1.Tabs["CheckAccount"], null);
				}
				else
				{
					ShowMessage(response.Error, null, uLpwdMes);
					addSequenceTab(ultraTabControl1.SelectedTab, ultraTabControl1.Tabs["CheckAccount"], null);
				}

				return false;
			}

			// Saved before the organization check so that SetEULA and SignContract can use it on
			// the Contract path.
			token = response.Token;

			bool isEnterprisExists = false;
			bool isEnterprisEula = false;
			// If several entries share the EDRPOU, the Eula flag of the last one wins.
			foreach (ResponseBratavexApiOrgs org in response.UserData.Orgs)
			{
				if (Globals.CurrentFirmEDRPOU == org.Edrpou)
				{
					isEnterprisExists = true;
					isEnterprisEula = org.Eula;
				}
			}
			if (!isEnterprisExists || !isEnterprisEula)
			{
				// Loads the agreement to sign. Returning false stops ChangeSequenceTabs from
				// counting documents before the contract exists.
				SetEULA();
				Globals.CurrentEvent(LogEnum.Custom, "Авторизація у веб-сервісі СОТА");
				addSequenceTab(ultraTabControl1.SelectedTab, ultraTabControl1.Tabs["CheckAccount"], ultraTabControl1.Tabs["Contract"]);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Registration step. It clears markers, validates with CheckFields and posts the new
		/// account; buildError joins any server validation errors into the page label. On
		/// NeedVerifyPhone it sets SelectedTab to the SMS page directly instead of going through
		/// sequenceTabs, so the Next click that follows looks up the entry of the newly selected
		/// tab.
		/// </summary>
		private void Registry()
		{
			RefreshTabs();

			if (!CheckFields())
			{
				return;
			}

			NameValueCollection data = new NameValueCollection();
			data.Add("Phone", PreparePhoneNumber(uMEphone.Text));
			data.Add("Name", uTElogin2.Text.Trim());
			data.Add("Password", uTEpwd2.Text.Trim());
			data.Add("ConfirmPassword", uTEpwd2.Text.Trim());
			// CheckFields already requires consent, so true is sent as a constant.
			data.Add("AcceptPrivatePolicy", true.ToString());

			ResponseBratavexApiRegistryAccount response = null;
			try
			{
				response = ObjHelper.GetWebSupport.BratavexApiRegistryAccount(Globals.UserID, ConcatURL(ApiAccountRegister), data);
			}
			catch (Exception ex)
			{
				ShowMessage(string.Format(Resources.CheckConnection, apiUrl), null, uLTab3Mes);
				Logger.LogException(ex);
				return;
			}
			if (response == null)
			{
				ShowMessage(string.Format(Resources.CheckConnection, apiUrl), null, uLTab3Mes);
				return;
			}
			if (response.Errors != null)
			{
				ShowMessage(buildError(response.Errors), null, uLTab3Mes);
				return;
			}
			if (response.NeedVerifyPhone)
			{
				uFLSMS.Value = string.Format(repeatRegistrationPass, PreparePhoneNumber(uMEphone.Text));
				ultraTabControl1.SelectedTab = ultraTabControl1.Tabs["VerifyPhone"];
				return;
			}
		}

		/// <summary>
		/// Any phone edit clears the name, the password fields and the consent box, so data typed
		/// for one phone is not reused for another.
		/// </summary>
		private void uMEphone_ValueChanged(object sender, System.EventArgs e)
		{
			Reset();
		}

		private void Reset()
		{
			uCEymova2.Checked = false;

			uTElogin2.Text = String.Empty;
			uTEpwd.Text = String.Empty;
			uTEpwd2.Text = String.Empty;
			uTEreplyPWD2.Text = String.Empty;
		}

		/// <summary>
		/// Checks the registration fields in a fixed order and stops at the first failure, showing
		/// the asterisk label next to that field; it returns true only when every check passes. It
		/// also runs when the user leaves the name or password boxes and when the consent box
		/// changes, so errors appear while the user fills in the page.
		/// </summary>
		private bool CheckFields()
		{
			string phoneNumber = PreparePhoneNumber(uMEphone.Text);
			if (string.IsNullOrEmpty(phoneNumber) || phoneNumber.Length < 12)
			{
				ShowMessage(Resources.SetPhoneNumber, uLTab3Pic1, uLTab3Mes);
				return false;
			}

			if (string.IsNullOrEmpty(uTElogin2.Text.Trim()))
			{
				ShowMessage("Не заповнено поле \"ПІБ\"", uLTab3Pic2, uLTab3Mes);
				return false;
			}
			// Length is measured after trimming, so "  abcdef " counts as 6 characters and fails
			// the 7-character minimum.
			if (string.IsNullOrEmpty(uTEpwd2.Text.Trim()) || uTEpwd2.Text.Trim().Length < 7)
			{
				ShowMessage("Довжина пароля повинна бути не менше 7 символів", uLTab3Pic3, uLTab3Mes);
				return false;
			}
			if (string.IsNullOrEmpty(uTEreplyPWD2.Text.Trim()))
			{
				ShowMessage("Не заповнено поле \"Підтвердіть пароль\"", uLTab3Pic4, uLTab3Mes);
				return false;
			}
			// The comparison is ordinal and case-sensitive on the trimmed values.
			if (!uTEpwd2.Text.Trim().Equals(uTEreplyPWD2.Text.Trim()))
			{
				ShowMessage("Паролі не співпадають", uLTab3Pic4, uLTab3Mes);
				return false;
			}
			if (!uCEymova2.Checked)
			{
				ShowMessage("Ви не погодились з умовами обробки персональних даних", null, uLTab3Mes);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Precondition: apiUrl has no trailing slash, because one "/" is always inserted between
		/// the base and the path.
		/// </summary>
		private string ConcatURL(string APIcontroller)
		{
			return string.Format("{0}/{1}", apiUrl, APIcontroller);
		}

		/// <summary>
		/// Contract step. It signs the downloaded agreement with a certificate the user picks, then
		/// creates the organization on the service with the signature and the organization card. A
		/// cancelled dialog or a non-zero signing result returns with no message. On success it
		/// calls CalculateCountOfDocuments, which sets the next tab; without that call the wizard
		/// stays on this page.
		/// </summary>
		private void SignContract()
		{
			// вимагаєм що сертифікат повинен належати керівнику
			ZvitData.CertDS.CERTIFDataTable dt = DocSigner.GetOrgCertBySignInfo(new SignInfo(DocSignState.NotSigned), true, CertAppointment.Head);
			byte[] Signature = null;
			// The body of the using statement is the whole if/else, so the dialog is disposed once
			// signing finishes or the user cancels.
			using (FormSelectCert frm = new FormSelectCert(new SignInfo(DocSignState.NotSigned), dt, SubSystems.Zvit1C, null))
			if (frm.ShowDialog() == DialogResult.OK)
			{
				if (ZvitInterface.UniCrypt.UniCryptWrapper.MakeSign(EULA, out Signature, frm.CertSk.Sk, frm.CertSk.Token, frm.CertSk.Cert, frm.CertSk.Pwd, true, Globals.UserID, null, false, true, ObjHelper.GetGlobalConfig.InteropMode, true) != 0)
				{
					// результат підпису не одержано
					return;
				}
			}
			else 
			{
				return;
			}


			Globals.CurrentEvent(LogEnum.Custom, "Підписання «Угоди про надання послуг» у веб-сервісі СОТА");

			NameValueCollection data = new NameValueCollection();
			OrgDS org = ObjHelper.GetOrg.GetOrgByCode(Globals.CurrentFirm);
			// The organization dataset is serialized to XML, encoded as UTF-8 and then as base64,
			// so it travels as a plain form value.
			string orgCard = Convert.ToBase64String(Encoding.UTF8.GetBytes(org.GetXml()));
			data.Add("Eula", Convert.ToBase64String(Signature));
			data.Add("Card", orgCard);
			data.Add("Edrpou", Globals.CurrentFirmEDRPOU);
			data.Add("Dept", Globals.CurrentFirmDept);
			ResponseBratavexApiEnterpriseSet response = null;
			try
			{
				response = ObjHelper.GetWebSupport.BratavexApiEnterpriseSet(Globals.UserID, ConcatURL(ApiEnterpriseSet), token, data);
			}
			catch (Exception ex)
			{
				ShowMessage(string.Format(Resources.CheckConnection, apiUrl), null, uLTab4Mes);
				Logger.LogException(ex);
				return;
			}
			if (response == null)
			{
				ShowMessage(string.Format(Resources.CheckConnection, apiUrl), null, uLTab4Mes);
				return;
			}
			// Any non-zero code shows the server text with advice to contact an administrator, and
			// the wizard stays on this page.
			if (response.Code != 0)
			{
				ShowMessage(response.Message + Environment.NewLine + "Зверніться до адміністратора щоб створити користувача", null, uLTab4Mes);
				return;
			}

			CalculateCountOfDocuments();
		}

		/// <summary>
		/// SMS step: posts the code together with the phone. Code 0 logs the registration and
		/// routes to the success page; any other code shows the server message and keeps the user
		/// on this page.
		/// </summary>
		private void VerifyPhone()
		{
			string phoneNumber = PreparePhoneNumber(uMEphone.Text);

			// The mask "99-99-99" has two separators. Removing them leaves only the typed digits,
			// and an untouched mask leaves an empty string.
			if (string.IsNullOrEmpty(uMESMS.Value.ToString().Replace("-" , string.Empty)))
			{
				ShowMessage("Введіть код з SMS", null, uLTab5Mes);
				return;
			}

			NameValueCollection data = new NameValueCollection();
			data.Add("Code", uMESMS.Value.ToString().Replace("-", string.Empty));
			data.Add("Phone", phoneNumber);
			ResponseBratavexApiAccountVerifyPhone response = null;
			try
			{
				response = ObjHelper.GetWebSupport.BratavexApiAccountVerifyPhone(Globals.UserID, ConcatURL(ApiAccountVerifyPhone), data);
			}
			catch (Exception ex)
			{
				ShowMessage(string.Format(Resources.CheckConnection, apiUrl), null, uLTab5Mes);
				Logger.LogException(ex);
				return;
			}
			if (response == null)
			{
				ShowMessage(string.Format(Resources.CheckConnection, apiUrl), null, uLTab5Mes);
				return;
			}
			if (response.Code == 0)
			{
				Globals.CurrentEvent(LogEnum.Custom, "Реєстрація у веб-сервісі СОТА");
				addSequenceTab(ultraTabControl1.SelectedTab, ultraTabControl1.Tabs["CheckAccount"], ultraTabControl1.Tabs["SuccessfulRegistration"]);
				return;
			}

			ShowMessage(response.Message, null, uLTab5Mes);
		}

		/// <summary>
		/// Hides the wizard and uploads reference tables before any documents are sent. It returns
		/// before exporting when there are no documents. The export order is persons, partners,
		/// goods and then general tables; an exception in any of them is logged and skips the rest.
		/// The wait indicator is removed in finally, and upload responses are not examined.
		/// </summary>
		private void SynchronizeSpr()
		{
			this.Visible = false;

			if (documents.Count == 0)
			{
				return;
			}

			var wait = Globals.MainWindow.ShowWait("Перенесення довідників");
			Globals.MainWindow.BringMainFormToFront();
			try
			{
				// All exports write into one subfolder of the temp directory, and each uploader
				// reads its files back from there by fixed name. When the folder already exists,
				// ZTemp.CleanTempDirectory runs before the folder is recreated, and it runs again
				// after all uploads.
				string bratavexSynchPath = Path.Combine(ZTemp.TempDirectory, "SOTASYNCH");
				if (Directory.Exists(bratavexSynchPath))
				{
					ZTemp.CleanTempDirectory();
				}

				Directory.CreateDirectory(bratavexSynchPath);

				ExportPersonsSprs(bratavexSynchPath);
				ExportPartnersSpr(bratavexSynchPath);
				ExportGoodsSpr(bratavexSynchPath);
				ExportGeneralSprs(bratavexSynchPath);

				ZTemp.CleanTempDirectory();
			}
			catch (Exception ex) 
			{
				Logger.LogException(ex);
			}
			finally
			{
				if (wait != null)
				{
					Globals.MainWindow.HideWait(wait);
				}
			}
		}

		/// <summary>
		/// Exports goods to DBF in the temp folder and posts GOODS.DBF as base64. A missing file is
		/// sent as an empty string; the call is still made.
		/// </summary>
		private void ExportGoodsSpr(string bratavexSynchPath)
		{
			Spr.ExportGoods.GoodsExp importObj = new Spr.ExportGoods.GoodsExp()
			{
				ExportWithOutShowDialog = true,
				Dir = bratavexSynchPath,
				UseFoxFormat = true
			};
			importObj.ExportToDBF();

			string goods = string.Empty;
			if (File.Exists(Path.Combine(bratavexSynchPath, "GOODS.DBF")))
			{
				goods = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(bratavexSynchPath, "GOODS.DBF")));
			}

			Dictionary<string, string> data = new Dictionary<string, string>();
			data.Add("IdGrp", "0");
			data.Add("Goods", goods);
			data.Add("Edrpou", Globals.CurrentFirmEDRPOU);
			data.Add("Dept", Globals.CurrentFirmDept);
			ObjHelper.GetWebSupport.BratavexApiImportSpr(Globals.UserID, ConcatURL(ApiImportSprGoods), token, data);
		}

		/// <summary>
		/// Keys of dtpartners are form field names and the values are DBF file names. Every file is
		/// uploaded under its key in one request, with an empty value for any file the export did
		/// not produce.
		/// </summary>
		private void ExportPartnersSpr(string bratavexSynchPath)
		{
			Dictionary<string, string> dtpartners = new Dictionary<string, string>();
			dtpartners.Add("Partner", "PARTNER.DBF");
			dtpartners.Add("PartnerAddress", "PARTNADR.DBF");
			dtpartners.Add("PartnerBank", "PARTNBNK.DBF");
			dtpartners.Add("PartnerExt", "PEXT.DBF");
			dtpartners.Add("PartnerHistory", "PHISTORY.DBF");
			dtpartners.Add("PartnerTel", "PARTNTEL.DBF");
			// The export result holds its files in memory. SaveExportedItems writes them out so
			// the loop below can read them back by name.
			ZSprExportResult dtPartners = ObjHelper.GetPartner.Export(PartnerExpType.Dbf31, Globals.CurrentFirm, Globals.CurrentFirmEDRPOU,true, new List<long>(), true);
			SaveExportedItems(dtPartners, bratavexSynchPath);

			Dictionary<string, string> data = new Dictionary<string, string>();
			data.Add("PartnerGroup", "0");
			data.Add("FileType", "0");
			data.Add("Encoding", "0");
			data.Add("Edrpou", Globals.CurrentFirmEDRPOU);
			data.Add("Dept", Globals.CurrentFirmDept);
			foreach (KeyValuePair<string, string> pair in dtpartners)
			{
				string fileBody = string.Empty;
				if (File.Exists(Path.Combine(bratavexSynchPath, pair.Value)))
				{
					fileBody = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(bratavexSynchPath, pair.Value)));
				}
				data.Add(pair.Key, fileBody);
			}
			ObjHelper.GetWebSupport.BratavexApiImportSpr(Globals.UserID, ConcatURL(ApiImportSprPartners), token, data);
		}

		/// <summary>
		/// Writes each exported item into dir under its bare file name, since Path.GetFileName
		/// drops any folder part. FileMode.Create overwrites an existing file, and an item with a
		/// null body leaves an empty file.
		/// </summary>
		private void SaveExportedItems(ZSprExportResult res, string dir)
		{
			foreach (ZSprExportItem item in res.ExportItems)
			{
				using (var fs = new FileStream(Path.Combine(dir, Path.GetFileName(item.FileName)), FileMode.Create, FileAccess.Write))
				{
					if (item.FileBody != null)
					{
						fs.Write(item.FileBody, 0, item.FileBody.Length);
					}
				}
			}
		}
	
		/// <summary>
		/// Runs three persons exports into the folder, then makes three uploads: main persons with
		/// the extended file, shareholders, and other persons. The one dictionary is cleared
		/// between requests so fields from one request do not leak into the next.
		/// </summary>
		private void ExportPersonsSprs(string bratavexSynchPath)
		{
			Spr.Persons.ExportPers.ExportPersons importObj = new Spr.Persons.ExportPers.ExportPersons()
			{
				ExportWithOutShowDialog = true,
				Dir = bratavexSynchPath,
				IsOEMencoding = false,
				UseFoxFormat = true
			};
			importObj.ExportToDBF(PersonsType.Default);
			importObj.ExportToDBF(PersonsType.Shareholders);
			importObj.ExportToDBF(PersonsType.Others);

			Dictionary<string, string> data = new Dictionary<string, string>();
			string personsData = string.Empty;
			string persexpData = string.Empty;
			if (File.Exists(Path.Combine(bratavexSynchPath, "PERSONS.DBF")))
			{
				personsData = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(bratavexSynchPath, "PERSONS.DBF")));
			}
			if (File.Exists(Path.Combine(bratavexSynchPath, "PERSEXP.DBF")))
			{
				persexpData = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(bratavexSynchPath, "PERSEXP.DBF")));
			}
			data.Add("ProcDataType", "0");
			data.Add("Persons", personsData);
			data.Add("PersonsExp", persexpData);
			data.Add("Edrpou", Globals.CurrentFirmEDRPOU);
			data.Add("Dept", Globals.CurrentFirmDept);
			ObjHelper.GetWebSupport.BratavexApiImportSpr(Globals.UserID, ConcatURL(ApiImportSprPerson), token, data);

			string shareholdersData = string.Empty;
			if (File.Exists(Path.Combine(bratavexSynchPath, "HBSHARE.DBF")))
			{
				shareholdersData = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(bratavexSynchPath, "HBSHARE.DBF")));
			}
			data.Clear();
			data.Add("ShareholdersType", "1");
			data.Add("Shareholders", shareholdersData);
			data.Add("Encoding", "0");
			data.Add("Edrpou", Globals.CurrentFirmEDRPOU);
			data.Add("Dept", Globals.CurrentFirmDept);
			ObjHelper.GetWebSupport.BratavexApiImportSpr(Globals.UserID, ConcatURL(ApiImportSprShareholders), token, data);

			string otherpersonsData = string.Empty;
			if (File.Exists(Path.Combine(bratavexSynchPath, "HBOTHER.DBF")))
			{
				otherpersonsData = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(bratavexSynchPath, "HBOTHER.DBF")));
			}
			data.Clear();
			data.Add("ShareholdersType", "1");
			data.Add("OtherPersons", otherpersonsData);
			data.Add("Encoding", "0");
			data.Add("Edrpou", Globals.CurrentFirmEDRPOU);
			data.Add("Dept", Globals.CurrentFirmDept);
			ObjHelper.GetWebSupport.BratavexApiImportSpr(Globals.UserID, ConcatURL(ApiImportSprOtherPersons), token, data);
		}

		/// <summary>
		/// Uploads each general reference table that has a group, is writable, has an organization
		/// field, belongs to the Zvit1C application type and has not been sent yet in this run.
		/// Each table is handled in its own try block. A missing key, an unknown apptype
		/// (Enum.Parse throws) or a failed export is logged, and the loop moves on.
		/// </summary>
		private void ExportGeneralSprs(string bratavexSynchPath)
		{
			Dictionary<string, Dictionary<string, string>> info = ObjHelper.GetRefBook.GetZvitSprList();
			List<string> exportedSprs = new List<string>();
			Dictionary<string, string> data = new Dictionary<string, string>();
			foreach (KeyValuePair<string, Dictionary<string, string>> tableInfo in info)
			{
				try
				{
					if (tableInfo.Value["group"] != null && tableInfo.Value["readonly"] == "0" && !string.IsNullOrEmpty(tableInfo.Value["Field_ORG"]) && !exportedSprs.Contains(tableInfo.Value["tablename"]) && (SubSysType)Enum.Parse(typeof(SubSysType), tableInfo.Value["apptype"]) == SubSysType.Zvit1C)
					{
						int len;
						int dec;
						string dbfFileName = EvreTix.Spr.Export.FormExportSpr.ExportToDBF(bratavexSynchPath, tableInfo.Value["tablename"], false, out len, out dec);
						if (File.Exists(Path.Combine(bratavexSynchPath, dbfFileName)))
						{
							string contentSpr = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(bratavexSynchPath, dbfFileName)));

							data.Clear();
							data.Add("FileType", "0"); 
							data.Add("SprKey", tableInfo.Value["tablename"]);
							data.Add("IsClear", "true");
							data.Add("General", contentSpr);
							data.Add("Edrpou", Globals.CurrentFirmEDRPOU);
							data.Add("Dept", Globals.CurrentFirmDept);
							// The table name is recorded before the upload, so a table whose
							// upload throws is not sent again for a duplicate entry.
							exportedSprs.Add(tableInfo.Value["tablename"]);
							ObjHelper.GetWebSupport.BratavexApiImportSpr(Globals.UserID, ConcatURL(ApiImportSprGeneral), token, data);
						}
					}
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
				}
			}
		}

		/// <summary>
		/// Sends one document card. A card that CanSendToServer rejects gets
		/// SetSynchronizeResult(true), the same call Synchronize makes for failed cards. Any error
		/// from the upload is rethrown as an exception whose message is "sendError", which
		/// Synchronize uses to stop the loop. Errors from the export step keep their own message
		/// and fail only this card. A card gets SetSynchronizeResult(false) only after code 0.
		/// </summary>
		private void SendDocument(long cardCode)
		{
			RepDS.CARDFULLDataTable cardInfoTable = ObjHelper.GetReps.GetCardByCardId(cardCode, false);
			if (cardInfoTable == null || cardInfoTable.Count == 0)
			{
				return;
			}

			var rw = cardInfoTable[0];
			if (!CanSendToServer(rw))
			{
				ObjHelper.GetReps.SetSynchronizeResult(cardCode, true);
				return;
			}

			ZDocExpItem docExp;
			Dictionary<string, string> data;
			ResponseBratavexApiEnterpriseSet response;
			// Form code 0 takes the portable XML path: the export goes to a temp file, which is
			// read into memory and deleted in finally even if reading fails.
			if (ObjHelper.GetReps.GetFormCodeByCardCode(cardCode) == 0L)
			{
				var normReports = new List<PrimaryDocInfoMin>(new[]
				{
					new PrimaryDocInfoMin()
					{
						ExpKind = PrimaryDocKind.NormReports,
						FormCode = 0L,
						CardCode = cardCode
					}
				});
				docExp = new ZDocExpItem();
				Guid fileId = ObjHelper.GetReps.ExportPortableXML(normReports, Globals.CurrentFirm, Globals.UserID);
				IProgress progress = MELVILIAEnvironment.GetObject<IProgress>();
				try
				{
					using (MemoryStream stm = new MemoryStream())
					{
						var file = progress.ReadTempFileStream(fileId);
						stm.Write(file, 0, file.Length);

						docExp.FileBody = stm.ToArray();
					}
				}
				finally
				{
					progress.DeleteTempFile(fileId);
				}
			}
			else
			{
				// Other cards are exported together with their child cards. A code from
				// GetCardCodesByIdParent is added only when it is positive and not already in the
				// list, so the parent comes first and no code repeats.
				List<long> listCardCode = new List<long>();
				listCardCode.Add(cardCode);
				using (var ctpTable = ObjHelper.GetReps.GetCardCodesByIdParent(cardCode))
				{
					if (ctpTable != null && ctpTable.Rows.Count > 0)
					{
						foreach (DataRow row in ctpTable.Rows)
						{
							if (row["CODE"] != null && row["CODE"] != DBNull.Value)
							{
								long code = Convert.ToInt64(row["CODE"]);
								if (code > 0 && !listCardCode.Contains(code))
								{
									listCardCode.Add(code);
								}
							}
						}
					}
				}
				List<long> reportCard;
				ObjHelper.GetReps.ExportListToXmlV3WithClassif(listCardCode, true, out docExp, out reportCard);
			}

			data = new Dictionary<string, string>();
			data.Add("Doc", Convert.ToBase64String(docExp.FileBody));
			data.Add("Status", rw.STATUS.ToString());
			data.Add("SendStt", rw.SENDSTT.ToString());
			data.Add("CrtDate", rw.CRTDATE.ToString(_formatDateTime));
			data.Add("ModDate", rw.MODDATE.ToString(_formatDateTime));
			data.Add("Edrpou", Globals.CurrentFirmEDRPOU);
			data.Add("Dept", Globals.CurrentFirmDept);
			response = null;
			try
			{
				response = ObjHelper.GetWebSupport.BratavexApiImportDoc(Globals.UserID, ConcatURL(ApiImportDoc), token, data);
				// null or -4 counts as a connection failure. -1 triggers one token refresh and one
				// retry, and -2 or -3 records the server message for the details report. The catch
				// below rethrows everything as "sendError", so an exception from the web call
				// itself also stops the transfer.
				if (response == null || response.Code == -4)
				{
					throw new Exception("sendError");
				}
				if (response.Code == -1)
				{
					RefreshToken();
					response = ObjHelper.GetWebSupport.BratavexApiImportDoc(Globals.UserID, ConcatURL(ApiImportDoc), token, data);
					if (response == null)
					{
						throw new Exception("sendError");
					}
				}
				if (response.Code == -2 || response.Code == -3)
				{
					errorDocs.TryAdd(cardCode, response.Message);
				}
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
				throw new Exception("sendError");
			}

			// After a retry the code is checked again here. Any non-zero value, including a second
			// -1, is logged and the card stays unmarked.
			if (response.Code != 0)
			{
				Logger.LogError("BratavexSynch ImportDocError CARDCODE = " + cardCode.ToString() + Environment.NewLine + response.Message);
				return;
			}

			ObjHelper.GetReps.SetSynchronizeResult(cardCode, false);
		}

		/// <summary>
		/// Rejects cards whose form IsRNNForm matches, cards with SENDSTT from 4 to 8 inclusive (a
		/// null status counts as 0), and cards without a DOCID. For example, SENDSTT 3 or 9 passes
		/// this check and SENDSTT 4 does not.
		/// </summary>
		private static bool CanSendToServer(RepDS.CARDFULLRow rw)
		{
			if (NaklFunction.IsRNNForm(rw.FORM))
			{
				return false;
			}
			int sendstt = rw.IsSENDSTTNull() ? 0 : rw.SENDSTT;
			if (sendstt > 3 && sendstt < 9)
			{
				return false;
			}
			if (string.IsNullOrEmpty(rw.IsDOCIDNull() ? string.Empty : rw.DOCID))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Starts the document transfer. The phone and password are copied into fields first
		/// because worker threads must not read controls. With the month picker checked, the list
		/// is reloaded from the first day of the picked month. The worker runs Parallel.For with at
		/// most ten concurrent uploads. The completion handler runs on the UI thread, writes the
		/// summary, picks the finish page or a connection message, and shows the form again.
		/// </summary>
		private void Synchronize()
		{
			processCancelled = false;
			sendError = false;
			tokenPhone = PreparePhoneNumber(uMEphone.Text);
			tokenPassword = uTEpwd.Text.Trim();
			if (dTPSendPeriod.Checked)
			{
				// Whatever day of the month is picked, the query starts at day 1 of that month and
				// year.
				documents = ObjHelper.GetReps.GetCardCodesForSynchBratavexByPeriod(Globals.CurrentFirm, new DateTime(dTPSendPeriod.Value.Year, dTPSendPeriod.Value.Month, 1));
			}

			BackgroundWorker bgw = new BackgroundWorker() { WorkerReportsProgress = true };
			object wait = Globals.MainWindow.ShowProgressCanceled("Перенесення документів", documents.Count, "P2", CancelSynchronize);
			synchronizedDocuments = 0;
			bgw.DoWork += (s, ev) =>
			{
				errorDocs.Clear();
				Parallel.For(0, documents.Count, new ParallelOptions { MaxDegreeOfParallelism = 10 }, (i, state) =>
				{
					// The loop index goes in as the progress value, but ProgressChanged uses only
					// the wait handle and the counter.
					bgw.ReportProgress(i, wait);

					// Break does not stop iterations that have already started, and iterations
					// with a lower index still run, but they return here without sending.
					if (processCancelled)
					{
						state.Break();
						return;
					}

					try
					{
						SendDocument(documents[i]);
						Interlocked.Increment(ref synchronizedDocuments);
					}
					catch (Exception ex)
					{
						// Only the marker message from SendDocument stops the loop and flags a
						// connection error. Any other exception marks that card with
						// SetSynchronizeResult(true), logs it and lets the other cards continue.
						if (ex.Message == "sendError")
						{
							sendError = true;
							state.Break();
						}
						else
						{
							ObjHelper.GetReps.SetSynchronizeResult(documents[i], true);
							Logger.LogError("CARDCODE=" + documents[i].ToString());
							Logger.LogException(ex);
						}
					}

				});



			};
			// The period in the log line uses begin and end as CalculateCountOfDocuments left
			// them, even when the month picker chose the list.
			bgw.RunWorkerCompleted += (s, ev) =>
			{
				Globals.CurrentEvent(LogEnum.Custom, "Перенесено " + setTextLabel(synchronizedDocuments) + $" за період з {begin.ToShortDateString()} по {end.ToShortDateString()}");
				if (processCancelled)
				{
					uFFinishSynch.Value = "Перенесено " 
						+ setTextLabel(synchronizedDocuments)
						+ ". " + bratavexAccountLogin;
				}
				else 
				{
					uFFinishSynch.Value = "Перенесення завершено. " + bratavexAccountLogin;
				}
				// The MoreDetails href is not a URL. uFFinishSynch_LinkClicked intercepts it and
				// shows the collected error messages.
				if (errorDocs.Count > 0)
				{
					uFFinishSynch.Value = uFFinishSynch.Value
						+ "<br/><br/>Не перенесено " + $@"{setTextLabel(errorDocs.Count)}" 
						+ "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;" 
						+ "&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;&edsp;<a href=\"MoreDetails\">Детальніше</a>";
				}
				if (wait != null)
				{
					Globals.MainWindow.HideProgress(wait);
					ultraBtNext.Visible = false;
					ultraBtPrevious.Visible = false;
					ultraBtCancel.Text = "Завершити";
					// On a connection failure the wizard stays on the SendDocs page with the
					// connection message; otherwise it moves to the finish page. In both cases
					// Next and Previous are hidden and Cancel becomes the closing button.
					if (sendError)
					{
						uLTab6Mes.Text = string.Format(Resources.CheckConnection, apiUrl);
					}
					else 
					{
						ultraTabControl1.SelectedTab = ultraTabControl1.Tabs["FinishSynch"];
					}
				}
				// SynchronizeSpr hid the form, so it is shown again modally here.
				this.ShowDialog();
			};
			bgw.ProgressChanged += (s2, e2) =>
			{ 
				Globals.MainWindow.UpdateProgress(e2.UserState, documents.Count, synchronizedDocuments);
			};
			bgw.RunWorkerAsync(); // Запускаємо виконання асинхронної операції.
		}

		/// <summary>
		/// Passed to the progress dialog as its cancel callback. It only sets the flag, so
		/// iterations already sending finish their document.
		/// </summary>
		private void CancelSynchronize(object sender, EventArgs eventArgs)
		{
			processCancelled = true;
		}

		/// <summary>
		/// Downloads the agreement for the current token and keeps it as raw bytes. On an exception
		/// it shows the connection message on the login page and leaves EULA unchanged.
		/// </summary>
		private void SetEULA()
		{
			ResponseBratavexApiEnterpriseEula result = null;
			try
			{
				result = ObjHelper.GetWebSupport.BratavexApiEnterpriseEula(Globals.UserID, ConcatURL(ApiEnterpriseEula), token, new NameValueCollection());
			}
			catch (Exception ex)
			{
				ShowMessage(string.Format(Resources.CheckConnection, apiUrl), null, uLpwdMes);
				Logger.LogException(ex);
				return;
			}
			if (result != null && !string.IsNullOrEmpty(result.Eula))
			{
				EULA = Convert.FromBase64String(result.Eula);
			}
		}

		/// <summary>
		/// Strips spaces, parentheses, dashes and plus signs from the masked text. The remaining
		/// digits are what the service receives as the phone and the login name.
		/// </summary>
		private string PreparePhoneNumber(string text)
		{
			return text.Replace(" ", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty).Replace("-", string.Empty).Replace("+", string.Empty);
		}

		/// <summary>
		/// Enter in the password, phone or SMS box acts as a Next click. These handlers pass a null
		/// sender and null args, which ultraBtNext_Click does not use.
		/// </summary>
		private void uTEpwd_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				ultraBtNext_Click(null, null);
			}
		}

		private void uMEphone_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				ultraBtNext_Click(null, null);
			}
		}

		private void uMESMS_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				ultraBtNext_Click(null, null);
			}
		}

		/// <summary>
		/// Resets the transient UI. It copies the phone into the read-only phone boxes on the login
		/// and registration pages, hides all error markers and messages, and restores Next,
		/// Previous and the Cancel caption. It is called before each step that may show new errors.
		/// </summary>
		public void RefreshTabs()
		{
			uTEphone.Text = uTEphone2.Text = uMEphone.Text;
			uLphoneErPic.Visible = false;
			uLphoneErMes.Visible = false;
			uLpwdPic.Visible = false;
			uLpwdMes.Visible = false;
			uLTab3Pic1.Visible = false;
			uLTab3Pic2.Visible = false;
			uLTab3Pic3.Visible = false;
			uLTab3Pic4.Visible = false;
			uLTab3Mes.Visible = false;
			uLTab4Mes.Visible = false;
			uLTab5Mes.Visible = false;
			ultraBtNext.Visible = true;
			ultraBtPrevious.Visible = true;
			ultraBtCancel.Text = "Скасувати";
		}

		/// <summary>
		/// Loads the cards waiting for transfer and the period they cover, writes the SendDocs page
		/// text and routes the wizard. With no cards, the finish page is prepared with a zero count
		/// and becomes the next tab; otherwise SendDocs is next. begin left at DateTime.MaxValue or
		/// end at DateTime.MinValue means no period is known, so the text shows only the count.
		/// </summary>
		private void CalculateCountOfDocuments()
		{
			documents = ObjHelper.GetReps.GetCardCodesForSynchBratavex(Globals.CurrentFirm, ref begin, ref end);
			if (documents.Count == 0)
			{
				uLTab6Mes.Text = "Всі документи перенесено";
			}
			else if (begin == DateTime.MaxValue || end == DateTime.MinValue)
			{
				uLTab6Mes.Text = "Буде перенесено " + setTextLabel(documents.Count);
			}
			else
			{
				uLTab6Mes.Text = string.Format("Увага! На наступному кроці буде виконано імпорт документів, що мають фінальний стан обробки, а також користувацьких довідників до веб-сервісу СОТА.\r\n\r\nДля перенесення підлягають "
					+ setTextLabel(documents.Count)
					+ " за період з {0} по {1}.\r\n\r\nНатисніть кнопку \"Далі\" для виконання імпорту даних до веб-сервісу\r\n", begin.ToShortDateString(), end.ToShortDateString());
			}

			if (documents.Count == 0)
			{
				uFFinishSynch.Value = "Перенесено 0 документів." + Environment.NewLine + bratavexAccountLogin;
				ultraBtNext.Visible = false;
				ultraBtPrevious.Visible = false;
				ultraBtCancel.Text = "Завершити";
				Globals.CurrentEvent(LogEnum.Custom, "Перенесено 0 документів");
				addSequenceTab(ultraTabControl1.SelectedTab, ultraTabControl1.Tabs["CheckAccount"], ultraTabControl1.Tabs["FinishSynch"]);
				return;
			}

			addSequenceTab(ultraTabControl1.SelectedTab, ultraTabControl1.Tabs["CheckAccount"], ultraTabControl1.Tabs["SendDocs"]);
		}

		/// <summary>
		/// Flattens the server's validation errors into one text with one message per line. Entries
		/// with a null message list are skipped and the trailing newline is trimmed, so an empty
		/// array gives an empty string.
		/// </summary>
		public string buildError(AnswerError[] errors)
		{
			StringBuilder sb = new StringBuilder();
			foreach (AnswerError error in errors)
			{
				if (error.Value != null)
				{
					foreach (string message in error.Value)
					{
						sb.Append(message);
						sb.Append(Environment.NewLine);
					}
				}
			}
			return sb.ToString().Trim();
		}

		/// <summary>
		/// Runs the action of the page the user is on and records where Next leads. A failing step
		/// usually leaves a null next tab, so the click does nothing. On CheckAccount an existing
		/// account leads to the password page and an unknown phone leads to registration. When the
		/// lookup fails and no phone error is showing, the connection message is shown instead.
		/// SuccessfulRegistration routes back to CheckAccount so the user logs in with the new
		/// account.
		/// </summary>
		private void ChangeSequenceTabs(UltraTab selectedTab)
		{
			switch (selectedTab.Key)
			{
				case "CheckAccount":
				{
					RefreshTabs();
					ResponseBratavexApiAccountExist response = IsAccountExist();
					if (response != null)
					{
						if (response.Exist)
						{
							addSequenceTab(selectedTab, null, ultraTabControl1.Tabs["CheckPassword"]);
							return;
						}
						addSequenceTab(selectedTab, null, ultraTabControl1.Tabs["AccountRegistration"]);
						return;
					}
					addSequenceTab(selectedTab, null, null);
					if (!uLphoneErMes.Visible)
					{
						ShowMessage(string.Format(Resources.CheckConnection, apiUrl), null, uLphoneErMes);
					}
					break;
				}
				case "CheckPassword":
				{
					if (!Autorize())
					{
						return;
					}
					Globals.CurrentEvent(LogEnum.Custom, "Авторизація у веб-сервісі СОТА");
					// Reached only when Autorize returned true, meaning the organization and its
					// agreement already exist, so the contract page is skipped.
					CalculateCountOfDocuments();
					break;
				}
				case "AccountRegistration":
				{
					Registry();
					break;
				}
				case "VerifyPhone":
				{
					VerifyPhone();
					break;
				}
				case "Contract":
				{
					SignContract();
					break;
				}
				case "SendDocs":
				{
					// Reference tables are uploaded synchronously before the document worker
					// starts.
					SynchronizeSpr();
					Synchronize();
					break;
				}
				case "SuccessfulRegistration":
				{
					addSequenceTab(ultraTabControl1.SelectedTab, ultraTabControl1.Tabs["CheckAccount"], ultraTabControl1.Tabs["CheckAccount"]);
					break;
				}
			}
		}

		/// <summary>
		/// Creates or overwrites the routing entry for the tab, so the latest result of a step
		/// decides the next move.
		/// </summary>
		private void addSequenceTab(UltraTab selectedTab, UltraTab previousTab, UltraTab nextTab)
		{
			if (sequenceTabs.ContainsKey(selectedTab.Key))
			{
				SelectedTabProperty property = sequenceTabs[selectedTab.Key];
				property.previousTab = previousTab;
				property.nextTab = nextTab;
				return;
			}
			sequenceTabs.Add(selectedTab.Key, new SelectedTabProperty() { previousTab = previousTab, nextTab = nextTab });
		}

		/// <summary>
		/// Next button. In demo mode it only shows the license warning. After the step runs, the
		/// finish page closes the form; otherwise the click moves to the recorded next tab, if
		/// there is one, and enables Previous.
		/// </summary>
		private void ultraBtNext_Click(object sender, EventArgs e)
		{
			if (Globals.DemoMode)
			{
				MsgBox.Show(LicenseMessage.GetWarnMessage(), Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			ChangeSequenceTabs(ultraTabControl1.SelectedTab);
			if (ultraTabControl1.SelectedTab.Key == "FinishSynch")
			{
				this.Close();
				return;
			}
			if (sequenceTabs.ContainsKey(ultraTabControl1.SelectedTab.Key) && sequenceTabs[ultraTabControl1.SelectedTab.Key].nextTab != null)
			{
				ultraTabControl1.SelectedTab = sequenceTabs[ultraTabControl1.SelectedTab.Key].nextTab;
				ultraBtPrevious.Enabled = true;
			}
		}

		/// <summary>
		/// Previous always returns to the first page, not to the recorded previous tab, and clears
		/// the markers.
		/// </summary>
		private void ultraBtPrevious_Click(object sender, EventArgs e)
		{
			RefreshTabs();
			ultraTabControl1.SelectedTab = ultraTabControl1.Tabs["CheckAccount"];
			ultraBtPrevious.Enabled = false;
		}

		/// <summary>
		/// With a marker control, the message gets a "* " prefix and the asterisk label beside the
		/// field is shown. Without one, only the text label is shown, with no prefix.
		/// </summary>
		private void ShowMessage(string message, Control pictureControl, Control textControl)
		{
			textControl.Visible = true;
			if (pictureControl != null)
			{
				textControl.Text = "* " + message;
				pictureControl.Visible = true;
				return;
			}
			textControl.Text = message;
		}

		/// <summary>
		/// Shared handler for leaving the name and password boxes and for toggling consent. It
		/// clears old markers and then revalidates, so only the first current problem is shown.
		/// </summary>
		private void uTEpwd2_AfterExitEditMode(object sender, EventArgs e)
		{
			RefreshTabs();
			CheckFields();
		}

		/// <summary>
		/// Closes the wizard; the designer also gives this button DialogResult.Cancel.
		/// </summary>
		private void ultraBtCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Opens the help file from the help folder under the application base directory.
		/// </summary>
		private void ubtnHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, AppDomain.CurrentDomain.BaseDirectory + "help\\FormTransferToBratavex.chm");
		}

		/// <summary>
		/// Picking a month reloads the card list from the first day of that month and replaces the
		/// SendDocs text with only the count.
		/// </summary>
		private void dTPSendPeriod_ValueChanged(object sender, EventArgs e)
		{
			documents = ObjHelper.GetReps.GetCardCodesForSynchBratavexByPeriod(Globals.CurrentFirm, new DateTime(dTPSendPeriod.Value.Year, dTPSendPeriod.Value.Month, 1));
			uLTab6Mes.Text = setTextLabel(documents.Count);
		}

		/// <summary>
		/// The empty SMS mask shows as the two-character text "--", and a click then moves the
		/// caret to the start.
		/// </summary>
		private void uMESMS_MouseClick(object sender, MouseEventArgs e)
		{
			if (uMESMS.Text.Length == 2)
			{
				uMESMS.SelectionStart = 0;
			}
		}

		/// <summary>
		/// Chooses the Ukrainian plural form for the count from its last digits. 1, 21 and 101 give
		/// the first form; 11 and 111 end in "11" and fall through. 2, 23 and 104 give the second
		/// form, while 12 to 14 and 112 to 114 are excluded by the teen check. 0, 5, 11, 111 and
		/// 113 give the third form.
		/// </summary>
		private string setTextLabel(int count)
		{
			if (count == 1 || count.ToString().EndsWith("1") && !count.ToString().EndsWith("11"))
			{
				return string.Format("{0} документ", count);
			}
			bool isTeen = count % 100 >= 12 && count % 100 <= 14;
			if (!isTeen && (count == 2 || count.ToString().EndsWith("2") || count == 3 || count.ToString().EndsWith("3") || count == 4 || count.ToString().EndsWith("4")))
			{
				return string.Format("{0} документа", count);
			}
			return string.Format("{0} документів", count);
		}

		#endregion

		/// <summary>
		/// Shows the server messages collected in errorDocs as a text protocol named with the
		/// current time; the order follows the dictionary's enumeration. Setting OpenLink to false
		/// stops the label from trying to open "MoreDetails" itself.
		/// </summary>
		private void uFFinishSynch_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
		{
			if (e.LinkRef == "MoreDetails")
			{
				StringBuilder sb = new StringBuilder();
				foreach (var doc in errorDocs)
				{
					if (!string.IsNullOrEmpty(doc.Value))
					{
						sb.AppendLine(doc.Value);
					}
				}
				FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), "Протокол відправки", $"SendProtocol[{DateTime.Now.ToString("dd.MM.yyyy HH-mm")}]");
				e.OpenLink = false;
			}
		}

		private void setPasswordChar(char passwordChar,string pBoxName)
		{
			switch (pBoxName) 
			{
				case "pBoxpwd":
				{
					uTEpwd.PasswordChar = passwordChar;
					break;
				}
				case "pBoxpwd2":
				{
					uTEpwd2.PasswordChar = passwordChar;
					break;
				}
				case "pBoxreplyPWD2":
				{
					uTEreplyPWD2.PasswordChar = passwordChar;
					break;
				}
			}
		}

		private void pBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string pBoxName = ((System.Windows.Forms.PictureBox)sender).Name;
			char passwordChar = '*';
			setPasswordChar(passwordChar, pBoxName);
		}

		private void pBox_MouseDown(object sender, MouseEventArgs e)
		{
			string pBoxName = ((System.Windows.Forms.PictureBox)sender).Name;
			char passwordChar = '\0'; 
			setPasswordChar(passwordChar, pBoxName);
		}

		/// <summary>
		/// Shared by all three password boxes, so each eye button appears as soon as its box has
		/// text.
		/// </summary>
		private void uTEpwd_TextChanged(object sender, EventArgs e)
		{
			VisibleShowPasswordBtn();
		}

		private void VisibleShowPasswordBtn() 
		{
			uTEpwd.ButtonsRight[0].Visible = uTEpwd.Text.Length > 0;
			uTEpwd2.ButtonsRight[0].Visible = uTEpwd2.Text.Length > 0;
			uTEreplyPWD2.ButtonsRight[0].Visible = uTEreplyPWD2.Text.Length > 0;
		}

		/// <summary>
		/// Masks the sender again when the eye button is released. A null sender, as passed by
		/// Activated, masks all three boxes.
		/// </summary>
		private void uTEpwd_MouseUp(object sender, MouseEventArgs e)
		{
			char passwordChar = '*';
			if (sender != null)
			{
				((UltraTextEditor)sender).PasswordChar = passwordChar;
			}
			else
			{
				uTEpwd.PasswordChar = passwordChar;
				uTEpwd2.PasswordChar = passwordChar;
				uTEreplyPWD2.PasswordChar = passwordChar;
			}
		}

		/// <summary>
		/// Treats a press within the rightmost button width as a press on the eye button and
		/// unmasks the text until MouseUp. For example, in a 162-pixel box with a 23-pixel button,
		/// a press at X 150 is 12 pixels from the right edge and unmasks, while a press at X 100
		/// does not.
		/// </summary>
		private void uTEpwd_MouseDown(object sender, MouseEventArgs e)
		{
			UltraTextEditor utxt = ((UltraTextEditor)sender);
			int rightBtn = utxt.Width - e.X;
			if (rightBtn < utxt.ButtonsRight[0].WidthResolved)
			{
				utxt.PasswordChar = '\0';
			}
		}
		/// <summary>
		/// Each time the form is activated all password boxes are masked again, so a box that was
		/// unmasked when the form lost focus is hidden on return.
		/// </summary>
		private void FormTransferToBratavex_Activated(object sender, EventArgs e)
		{
			uTEpwd_MouseUp(null, null);
		}
	}
}
