/*
 * Checks whether a Gmail account can sign in over IMAP with an OAuth2 access token, and gets that
 * token through Google's installed-app authorization flow. CheckToken asks GetToken for a token
 * and tries an IMAP login with it. If the attempt throws, it deletes the cached token file, clears
 * the cached entry in the mail store, warns the user and asks GetToken again. GetToken keeps its
 * tokens in a file data store under the same cache folder that CheckToken builds its file path
 * from. On success GetToken copies the stored entries into the mail store and returns the access
 * token; on any failure it returns null.
 */
using MELVILIA.Config;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Http;
using Google.Apis.Util.Store;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitShared.Auth;

namespace Google
{
    class OAuth2
    {
        /// <summary>
        /// Проверка валидности токена
        /// </summary>
        public static async Task<bool> CheckToken(string login)
        {
            // Builds the file path from the folder name GetToken gives its data store, with a key
            // taken from the login and the TokenResponse type.
            var dllConfig = MELVILIAEnvironment.GetObject<IGlobalConfig>().AppData;
            string cachesPath = Path.Combine(dllConfig, "CredentialCacheFolder");
            var key = MD5FileDataStore.GenerateStoredKey(login, typeof(TokenResponse));
            var filePath = Path.Combine(cachesPath, key);

            string token = await GetToken(login);
            // A null or empty token ends the loop with false. GetToken returns one after any
            // exception, a timeout or a user id mismatch.
            while (!String.IsNullOrEmpty(token))
            {
                bool auth = false;
                try
                {
                    using (var client = new ImapClient())
                    {
                        client.Connect("imap.gmail.com", 993, SecureSocketOptions.SslOnConnect);
                        SaslMechanism oauth2;
                        // Uses OAUTHBEARER when the server advertises it and falls back to XOAUTH2
                        // otherwise; both take the login and the bearer token.
                        if (client.AuthenticationMechanisms.Contains("OAUTHBEARER"))
                        {
                            oauth2 = new SaslMechanismOAuthBearer(login, token);
                        }
                        else
                        {
                            oauth2 = new SaslMechanismOAuth2(login, token);
                        }
                        await client.AuthenticateAsync(oauth2);
                        auth = client.IsAuthenticated;
                        client.Disconnect(true);
                        // Returns after one authentication attempt whatever its result, so
                        // a failed login that throws nothing ends with false instead of asking the
                        // user again.
                        return auth;
                    }
                }
                //Этого не должно произойти отсюда
                catch (MailKit.Security.AuthenticationException)
                {
                }
                //Здесь можем получить протухший токен
                catch
                {
                    //продолжим обновлять и дадим шанс успеха
                }
                if (auth)
                    return true;
                // Deleting the file and nulling the mail-store entry stop the next GetToken call
                // from loading the token that just failed from this file.
                try
                {
                    System.IO.File.Delete(filePath);
                }
                catch { }
                ObjHelper.GetIMail.SaveCecheToken(ProviderOAuth2.Gmail, key, null, null, null);
                MsgBox.Show("За отриманними даними не вдалося авторизуватися на сервері.\nАвторизуйтесь під відповідним обліковим записом або зверніться до адміністратора");
                token = await GetToken(login);
            }
            return false;
        }

        /// <summary>
        /// Returns the access token for login, or null when any step throws or the credential's
        /// user id does not match login.
        /// </summary>
        public static async Task<string> GetToken(string login, bool cacheOnly = false)
        {
            try
            {
                ClientSecrets secrets = new ClientSecrets()
                {
                    ClientId = "YOUR_CLIENT_ID.apps.googleusercontent.com",
                    ClientSecret = "YOUR_CLIENT_SECRET"
                };
                //Переключение между тестовой и публичной версией
                if (Globals.InteropMode == PrgInteropMode.DataVisual)
                {
                    secrets = new ClientSecrets()
                    {
                        ClientId = "YOUR_TEST_CLIENT_ID.apps.googleusercontent.com",
                        ClientSecret = "YOUR_TEST_CLIENT_SECRET"
                    };
                }

                // The proxy set up for the mail URL and the current user goes into the flow's HTTP
                // factory, so token requests use it.
                var proxy = MELVILIAEnvironment.GetObject<IWebSupport>()
                .GetWebProxy("https://mail.google.com/", Globals.UserID, out var phone);
                HttpClientFactory httpProxy = HttpClientFactory.ForProxy(
                proxy);

                var dllConfig = MELVILIAEnvironment.GetObject<IGlobalConfig>().AppData;
                string cachesPath = Path.Combine(dllConfig, "CredentialCacheFolder");
                var dataStore = new MD5FileDataStore(cachesPath, true);
                var initializer = new GoogleAuthorizationCodeFlow.Initializer()
                {
                    DataStore = dataStore,
                    Scopes = new[] { "https://mail.google.com/" },
                    ClientSecrets = secrets,
                    LoginHint = login,
                    HttpClientFactory = httpProxy
                };

                var flow = new GoogleAuthorizationCodeFlow(initializer);
                var codeReceiver = new LocalServerCodeReceiver();
                var app = new AuthorizationCodeInstalledApp(flow, codeReceiver);
                // The whole authorization, including waiting for the user in the browser through
                // the local receiver, is cancelled after 7 minutes (420000 ms). The cancellation
                // then falls into the catch and yields null.
                TimeSpan ts = TimeSpan.FromMinutes(7);
                UserCredential credential;
                using (CancellationTokenSource cts = new CancellationTokenSource((int)ts.TotalMilliseconds))
                {
                    credential = await app.AuthorizeAsync(login, cts.Token);
                    // A stale cached token is refreshed before use, under the same time limit.
                    if (credential.Token.IsStale)
                        await credential.RefreshTokenAsync(cts.Token);
                }

                if (credential.UserId != null && login.ToLower() == credential.UserId.ToLower())
                {
                    // Copies every entry the data store holds, not only this login's, into the
                    // mail store under the Gmail provider.
                    var temp = dataStore.GetData();
                    foreach (var tempKey in temp.Keys)
                    {
                        ObjHelper.GetIMail.SaveCecheToken(ProviderOAuth2.Gmail, tempKey, temp[tempKey], null, null);
                    }
                    return credential.Token.AccessToken;
                }
            }
            catch
            {
            }
            return null;
        }
    }
}
