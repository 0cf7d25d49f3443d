/*
 * Selects the OAuth2 token check by the provider resolved from the domain, passing on only the
 * arguments that provider's check uses; None and any other provider give false.
 */
using ZvitInterface;
using System.Threading.Tasks;
using System;

namespace EvreTix.Auth
{
  internal class Helper
  {

    internal static async Task<bool> CheckToken(string domen, string login, string appId, string tenantId, string clientId, string clientSecret, bool newToken = false)
    {
      // Stays false when no provider branch runs.
      bool result = false;
      ProviderOAuth2 provider = ZvitInterface.OAuth2.GetProviderOAuth2(domen);
      switch (provider)
      {
        case ProviderOAuth2.Microsoft:
          result = await EvreTix.Auth.Microsoft.OAuth2.CheckToken(login, appId, tenantId, newToken);
          break;
        case ProviderOAuth2.Google:
          result = await EvreTix.Auth.Google.OAuth2.CheckToken(login, clientId, clientSecret);
          break;
        case ProviderOAuth2.None:
        default:
          break;
      }
      return result;
    }

  }
}
