using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The OAuth 2 sign-in of a mailbox as the organisation's mail settings ask for it (EvreTix.Auth.Helper):
    /// the provider follows the mail server, and with the program's own app and no token kept from an earlier
    /// sign-in nothing is asked of the provider's service; the user is pointed to the help instead.
    /// </summary>
    public class MailOAuthTests
    {
        [Fact]
        public void TheProviderFollowsTheServerAndNoSignInIsTriedWithoutAKeptToken()
        {
            Assert.Equal(ProviderOAuth2.Google, OAuth2.GetProviderOAuth2("pop.gmail.com"));
            Assert.Equal(ProviderOAuth2.Microsoft, OAuth2.GetProviderOAuth2("outlook.office365.com:995"));
            Assert.Equal(ProviderOAuth2.NoCheck, OAuth2.GetProviderOAuth2("pop.ukr.net"));

            string appData = Path.Combine(Path.GetTempPath(), "oauth-" + Guid.NewGuid().ToString("N"));
            Assembly evreTix = typeof(global::EvreTix.Adm.Cert.FormCertRootAdd).Assembly;
            Type google = evreTix.GetType("EvreTix.Auth.Google.OAuth2", true);
            MethodInfo check = evreTix.GetType("EvreTix.Auth.Helper", true).GetMethod("CheckToken", BindingFlags.Static | BindingFlags.NonPublic);
            try
            {
                using (new ServedObjects().Serve<IGlobalConfig>("get_AppData", a => appData))
                {
                    Assert.False(Check(check, "pop.ukr.net"));
                    Assert.False((bool)google.GetField("NeedShowHelpMessage").GetValue(null));

                    Assert.False(Check(check, "pop.gmail.com"));
                    Assert.True((bool)google.GetField("NeedShowHelpMessage").GetValue(null));
                }
            }
            finally
            {
                if (Directory.Exists(appData))
                    Directory.Delete(appData, true);
            }
        }

        private static bool Check(MethodInfo check, string server)
        {
            return ((Task<bool>)check.Invoke(null, new object[] { server, "buh@gmail.com", string.Empty, string.Empty, string.Empty, string.Empty, false })).Result;
        }
    }
}
