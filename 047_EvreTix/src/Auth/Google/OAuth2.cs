using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Gmail.v1;
using Google.Apis.Gmail.v1.Data;
using Google.Apis.Http;
using Google.Apis.Services;
using Google.Apis.Util.Store;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

using ZvitShared.Auth;

using MELVILIA.Config;


namespace EvreTix.Auth.Google
{
    /// <summary>
    /// Gmail OAuth2 sign-in. It checks the cached token with a real Gmail API call and falls back
    /// to an interactive browser login.
    /// </summary>
    class OAuth2
    {
        /// <summary>
        /// CheckToken sets this when the caller should offer ShowGoogleHelpMessage. It is reset at
        /// the start of every check.
        /// </summary>
        public static volatile bool NeedShowHelpMessage = false;

        public static async Task<bool> CheckToken(string login, string clientId, string clientSecret)
        {
            NeedShowHelpMessage = false;

            // Only a full id and secret pair counts as the user's own app. With the built-in app,
            // GetToken requests the full-mail scope instead of modify and send.
            bool userDefinedAppId = !string.IsNullOrEmpty(clientId) && !string.IsNullOrEmpty(clientSecret);

            // Визначаємо шлях і ключ токена
            string credPath = Path.Combine(MELVILIAEnvironment.GetObject<IGlobalConfig>().AppData, "CredentialCacheFolder");
            // This key names the login's stored TokenResponse file. It is also used below to clear
            // the matching in-memory cache entry.
            string tokenKey = MD5FileDataStore.GenerateStoredKey(login, typeof(TokenResponse));
            string tokenFilePath = Path.Combine(credPath, tokenKey);

            bool tokenFileExists = File.Exists(tokenFilePath);

            // 1) Якщо токена немає і це стандартний AppId – перевіряти нічого.
            if (!tokenFileExists && !userDefinedAppId)
            {
                // With the built-in app and no cached file, no browser login is tried. The user is
                // pointed to the Google Cloud setup help instead.
                NeedShowHelpMessage = true;
                return false;
            }

            bool ok = false;

            // 2) Спробуємо спочатку з кешу, якщо файл є
            if (tokenFileExists)
            {
                // НЕ викликаємо інтерактивний сценарій —
                // просто пробуємо валідувати кешований токен реальним викликом API.
                string cachedToken = await GetToken(login, clientId, clientSecret, true);
                // The cache-only GetToken may refresh a stale token without any UI. The profile
                // call then proves that the token works and belongs to this login.
                try
                {
                    ok = await TryValidateToken(cachedToken, login);
                }
                catch (Exception ex)
                {
                    // Gmail could not be reached, so the cached token is kept.
                    Logger.LogError("CheckToken", "Помилка перевірки токена: " + ex.Message);
                    return false;
                }
            }

            // 3) Якщо валідація з кешу не вдалась — видаляємо кеш і робимо інтерактивну авторизацію
            if (!ok)
            {
                try
                {
                    // The stored token is deleted because AuthorizeAsync would otherwise reuse it
                    // and skip the browser.
                    if (tokenFileExists)
                        File.Delete(tokenFilePath);
                }
                catch
                {
                    // якщо не вдалося видалити файл — ігноруємо (наприклад, блокується)
                }

                // Очистити in-memory стор (щоб нові записи сюди потрапили, а старий не заважав)
                ObjHelper.GetIMail.SaveCacheToken(ProviderOAuth2.Google, tokenKey,
                    null, null, null);

                // Інтерактивний вхід (може відкрити браузер)
                string interactiveToken = await GetToken(login, clientId, clientSecret, false);
                // An interactive login as a different account also counts as a failure.
                try
                {
                    ok = await TryValidateToken(interactiveToken, login);
                }
                catch (Exception ex)
                {
                    Logger.LogError("CheckToken", "Помилка перевірки токена: " + ex.Message);
                }
            }

            // Help is flagged whenever both attempts fail, including a cancelled or timed-out
            // login.
            if (!ok)
                NeedShowHelpMessage = true;

            return ok;
        }

        // Допоміжний метод: тестує реальний API-виклик з отриманим токеном
        private static async Task<bool> TryValidateToken(string token, string login)
        {
            // GetToken returns null on any failure.
            if (string.IsNullOrEmpty(token))
                return false;

            try
            {
                var credential = GoogleCredential.FromAccessToken(token);
                using (var gmailService = new GmailService(new BaseClientService.Initializer
                {
                    HttpClientInitializer = credential,
                    ApplicationName = "MiveNo Gmail API"
                }))
                {
                    Profile profile = await gmailService.Users.GetProfile("me").ExecuteAsync();

                    return !string.IsNullOrEmpty(profile.EmailAddress)
                        && profile.EmailAddress.Equals(login, StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (global::Google.GoogleApiException)
            {
                // Якщо впало — токен некоректний (або протермінований / відкликаний)
                return false;
            }
        }

/// <param name="cacheOnly">true, якщо використовуємо тільки токен з кешу</param>
public static async Task<string> GetToken(string login, string clientId, string clientSecret, bool cacheOnly = false)
	{
		bool userDefinedAppId = !string.IsNullOrEmpty(clientId) && !string.IsNullOrEmpty(clientSecret);

		try
		{
			// This full-mail scope is used only with the built-in app. An own app requests
			// GmailModify and GmailSend instead.
			string[] scopes = new string[] { "https://mail.google.com/" };

			// Параметри клієнта 
			ClientSecrets parms = new ClientSecrets
			{
				ClientId = !string.IsNullOrEmpty(clientId) ? clientId : "YOUR_GOOGLE_CLIENT_ID.apps.googleusercontent.com",
				ClientSecret = !string.IsNullOrEmpty(clientSecret) ? clientSecret : "YOUR_GOOGLE_CLIENT_SECRET"
			};
			// Test interop mode swaps in separate built-in credentials. A clientId or clientSecret
			// passed in still takes precedence.
			if (Globals.InteropMode == PrgInteropMode.TestVATControl)
			{
				parms = new ClientSecrets()
				{
					ClientId = !string.IsNullOrEmpty(clientId) ? clientId :"YOUR_TEST_GOOGLE_CLIENT_ID.apps.googleusercontent.com",
					ClientSecret = !string.IsNullOrEmpty(clientSecret) ? clientSecret : "YOUR_TEST_GOOGLE_CLIENT_SECRET"
				};
			}


			// HTTP clients (Proxy) 
			var httpClientFactory = HttpClientFactory.ForProxy(MELVILIAEnvironment.GetObject<IWebSupport>().GetWebProxy("https://mail.google.com/", Globals.UserID, out _));

			// Папка з кешем
			string credPath = Path.Combine(MELVILIAEnvironment.GetObject<IGlobalConfig>().AppData, "CredentialCacheFolder");

			// Власний data store кешу
			MD5FileDataStore dataStore = new MD5FileDataStore(credPath, MD5NameIsFirst: true);

			// The login is both the data store user key and the browser account hint.
			var initializer = new GoogleAuthorizationCodeFlow.Initializer
			{
				DataStore = dataStore,
				Scopes = userDefinedAppId ? new string[] { GmailService.Scope.GmailModify, GmailService.Scope.GmailSend } : scopes,
				ClientSecrets = parms,
				LoginHint = login,
				HttpClientFactory = httpClientFactory
			};

			var codeFlow = new GoogleAuthorizationCodeFlow(initializer);

			// Токен
			UserCredential credential = null;

			if (cacheOnly)
			{
				// Тихий режим:
				//  • повертаємо кешований токен,
				//  • не відкриваємо інтерактивний логін.
				var loadedToken = await codeFlow.LoadTokenAsync(login, CancellationToken.None);
				// No stored token for this login means the silent path has nothing to offer.
				if (loadedToken == null)
					return null; // жодного разу не було авторизації — кеша немає

				credential = new UserCredential(codeFlow, login, loadedToken);

				// Якщо access_token протух — пробуємо оновити через refresh_token (без UI).
				if (credential.Token.IsStale)
				{
					// If the refresh throws, for example because the refresh token was revoked,
					// the outer catch turns it into a null result.
					await credential.RefreshTokenAsync(CancellationToken.None);
				}
			}
			else
			{
				// Інтерактивний режим:
				//  • запускає браузер для входу.
				var codeReceiver = new LocalServerCodeReceiver();
				var flow = new AuthorizationCodeInstalledApp(codeFlow, codeReceiver);

				try
				{
					// Інтерактивна авторизація в браузері, що відкривається:
					using (var ctSource = new CancellationTokenSource(TimeSpan.FromMinutes(7))) // тайм-аут для інтерактивного входу
					// A sign-in not finished within seven minutes is cancelled and logged as a
					// timeout.
					credential = await flow.AuthorizeAsync(login, ctSource.Token);

					if (credential == null || string.IsNullOrEmpty(credential.Token?.AccessToken))
					{
						Logger.LogError("GetToken", "Авторизація не вдалася.");
						return null;
					}
				}
				catch (TaskCanceledException)
				{
					Logger.LogError("GetToken", "Авторизація перевищила час очікування.");
					return null;
				}
				catch (Exception ex)
				{
					Logger.LogError("GetToken", "Помилка авторизації: " + ex.Message);
					return null;
				}
			}

			// УСПІХ: перенести кеш з MD5FileDataStore в in-memory кеш інтерфейсу
			if (credential.UserId != null && login.Equals(credential.UserId, StringComparison.OrdinalIgnoreCase))
			{
				// Every entry in the file store is copied into the mail interface's cache, not
				// only this login's entry.
				var data = dataStore.GetData();
				foreach (var storeKey in data.Keys)
				{
					ObjHelper.GetIMail.SaveCacheToken(ProviderOAuth2.Google, storeKey,
						data[storeKey], null, null);
				}

				return credential.Token.AccessToken;
			}
		}
		catch
		{
		}

		// This is reached after any exception or when the credential's user differs from the
		// login.
		return null;
	}
		public static void ShowGoogleHelpMessage()
        {
		if (MsgBox.Show("Для налаштування роботи пошти Gmail по протоколу OAuth2 необхідно виконати налаштування вашого застосунку в Google Cloud." + Environment.NewLine + "Переглянути інструкцію з налаштування?",
				Client.Globals.PrgName,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.Yes)
		{
			// Opens the Gmail setup topic of the help file found next to the executable.
			Help.ShowHelp(null, AppDomain.CurrentDomain.BaseDirectory + "help\\FormCompanyParams.chm", "admcompanyparams_emaile.htm#emaile-google_console");
		}
	}
    }
}
