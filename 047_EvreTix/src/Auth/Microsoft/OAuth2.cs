/*
 * Gets a Microsoft access token for a mailbox login through MSAL. It first tries silently from a
 * persisted token cache, then falls back to an interactive browser sign-in. HttpFactoryWithProxy
 * gives MSAL one HttpClient that goes through the configured web proxy. GetToken builds a public
 * client, attaches a cache in the shared credential folder and looks up the cached account
 * matching the login. A token is returned only when the signed-in username equals the login,
 * ignoring case, and CheckToken turns an empty result into false.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Extensions.Msal;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

using System.IO;
using System.Windows.Forms;
using System.Net.Http;
using System.Net;

using ZvitInterface.Utl;
using ZvitShared;
using MELVILIA.Config;
using Logger = MELVILIA.Config.Logger;

namespace EvreTix.Auth.Microsoft
{
	/// <summary>
	/// Фабрика http-клієнту з Proxy.
	/// </summary>
	public class HttpFactoryWithProxy : IMsalHttpClientFactory
	{
		/// <summary>
		/// Lazy creates the client on MSAL's first request, and later calls reuse that same
		/// instance.
		/// </summary>
		private readonly Lazy<HttpClient> _httpClient;
		public HttpFactoryWithProxy() { _httpClient = new Lazy<HttpClient>(CreateHttpClient); }
		public HttpClient GetHttpClient()
		{
			return _httpClient.Value;
		}
		private HttpClient CreateHttpClient()
		{
			IWebProxy proxy = MELVILIAEnvironment.GetObject<IWebSupport>().GetWebProxy("https://mail.google.com/", Globals.UserID, out _);
			var clientHandler = new HttpClientHandler { Proxy = proxy };
			return new HttpClient(clientHandler);
		}
	}

	public class OAuth2
	{
		public static async Task<bool> CheckToken(string login, string appId,
			string tenantId, bool newToken = false)
		{
			// cacheOnly is passed as false, so this check can open a browser when no cached token
			// works.
			if (string.IsNullOrEmpty(await OAuth2.GetToken(login, appId, tenantId, false, newToken)))
				return false;
			return true;
		}

		private static async Task<string> GetToken(string login, string appId, string tenantId, bool cacheOnly = false, bool newToken = false)
		{
			string profileRedirectUri = @"http://localhost/";
			string token = null;

			AuthenticationResult authToken = null;
			string reactClientId = Client.Globals.InteropMode == PrgInteropMode.TestVATControl ? "YOUR_TEST_MS_CLIENT_ID" : "YOUR_MS_CLIENT_ID";
			string authority = "https://login.microsoftonline.com/common";
			// A non-blank appId replaces the built-in client id, trimmed, and switches from the
			// common authority to the given tenant's authority.
			if (!string.IsNullOrWhiteSpace(appId))
			{
				reactClientId = appId.Trim();
				authority = "https://login.microsoftonline.com/" + tenantId;
			}
			try
			{
				IPublicClientApplication pca = PublicClientApplicationBuilder.Create(reactClientId)
					   .WithAuthority(authority, true)
					   .WithRedirectUri(profileRedirectUri)
					   .WithHttpClientFactory(new HttpFactoryWithProxy())
					   .Build();

				// Глобальний кеш: спільна папка
				string cacheDir = Path.Combine(MELVILIAEnvironment.GetObject<IGlobalConfig>().AppData, "CredentialCacheFolder"); // спільна папка

				// The file name is a hash of client id plus login, so each app id and mailbox pair
				// keeps its own cache.
				var props = new StorageCreationPropertiesBuilder($"{ZvitMD5.ComputeHashString(reactClientId + login)}",
					cacheDir)
					.WithLinuxKeyring(
						schemaName: "ua.miveno.devtools.tokencache",            // має бути стабільною і однаковою для всіх застосунків
						collection: "default",
						secretLabel: "MSAL token cache for all MiveNo dev tool apps.",
						attribute1: Config.LinuxKeyRingAttr1,           // ОДНАКОВО ВСЮДИ
						attribute2: Config.LinuxKeyRingAttr2)           // ОДНАКОВО ВСЮДИ
					.WithMacKeyChain("miveno_msal_service",                     // ОДНАКОВО ВСЮДИ
									 "miveno_msal_account")                      // ОДНАКОВО ВСЮДИ
                    .Build();

				MsalCacheHelper cacheHelper = await MsalCacheHelper.CreateAsync(
					props,
					null
				).ConfigureAwait(false);

				cacheHelper.VerifyPersistence();
				cacheHelper.RegisterCache(pca.UserTokenCache); 
				var accounts = await  pca.GetAccountsAsync().ConfigureAwait(false);
				IAccount account = accounts.FirstOrDefault(a => string.Equals(a.Username, login, StringComparison.OrdinalIgnoreCase));
				// With newToken set, the cached account is removed, so the silent step is skipped
				// and an interactive sign-in follows.
				if(newToken && account != null)
				{
					await pca.RemoveAsync(account).ConfigureAwait(false);
					account = null;
				}
				if (account != null)
				{
					try
					{
						// MsalUiRequiredException leaves authToken null, so the interactive branch
						// below runs unless cacheOnly is set.
						authToken = await pca.AcquireTokenSilent(Config.Scopes, account).ExecuteAsync().ConfigureAwait(false);
					}
					catch (MsalUiRequiredException)
					{
						// Потрібна інтерактивна авторизація — нічого не робимо тут, обробимо нижче.
					}
					catch (Exception ex)
					{
						Logger.LogError("Silent token fetch error: " + ex.Message);
					}
				}
				if (authToken == null && !cacheOnly)
				{
					try
					{
						// Інтерактивний режим: використовуємо системний браузер (за замовчуванням).
						using (var cts = new CancellationTokenSource(TimeSpan.FromMinutes(5))) // тайм-аут для інтерактивного входу
						authToken = await pca.AcquireTokenInteractive(Config.Scopes)
							.WithLoginHint(login)
							.ExecuteAsync(cts.Token)
							.ConfigureAwait(false);
						if (authToken != null)
						{
							if (string.Equals(authToken.Account?.Username, login, StringComparison.OrdinalIgnoreCase))
							{
								// The decrypted cache content is handed to the mail interface,
								// with appId and tenantId, only when the signed-in account matches
								// the login.
								var content = cacheHelper.LoadUnencryptedTokenCache();
								ObjHelper.GetIMail.SaveCacheToken(ProviderOAuth2.Microsoft, 
									login, 
									content,
									appId, 
									tenantId);
							}
						}
					}
					catch (Exception ex)
					{
						Logger.LogError("Interactive token fetch error: " + ex.Message);
					}
				}
			}
            catch (Exception ex)
            {
                Logger.LogError("GetToken general error: " + ex.Message);
            }
			if (authToken != null)
			{
				if (string.Equals(authToken.Account?.Username, login, StringComparison.OrdinalIgnoreCase))
				{
					token = authToken.AccessToken;
				}
			}
			return token;
		}
    }
}
