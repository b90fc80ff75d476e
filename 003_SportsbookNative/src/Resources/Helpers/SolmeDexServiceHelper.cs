/*
 * Makes the app's HTTP calls to the sportsbook backend, each with its own HttpClient and a URL
 * from SolmeDexStaticData. Responses are parsed with Newtonsoft, skipping members that fail to
 * convert. Balance, player message and logout send SportAuthToken as a Bearer header, while the
 * marketing call sends a cookie instead. Failures are logged and become false or null for the
 * caller, and results are either returned or stored on SystemResources.Resources. LoadBalance
 * starts a sign-out when the server returns no user data, and SignOut in turn calls Logout.
 */
using Newtonsoft.Json;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.CustomObjects;
using System.Net.Http.Headers;

namespace Sportsbook.Native.Resources.Helpers
{
    public class SolmeDexServiceHelper
    {
        public static async Task<bool> GetIsGeoBlocking()
        {
            try
            {
                using HttpClient client = new HttpClient();
                var url = SolmeDexStaticData.GetUrl(UrlType.GeoBlocking);
                // GetStringAsync throws on a non-success status code, which ends in the catch
                // block and a false result.
                var response = await client.GetStringAsync(url);
                var result = JsonConvert.DeserializeObject<RenvavexGeoBlockingInfoObject>(response, new JsonSerializerSettings
                {
                    Error = (sender, error) =>
                    {
                        error.ErrorContext.Handled = true;
                    }
                });
                // A body that parses to null makes this access throw; the catch then returns
                // false.
                return result.authorized;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
            // Any failure is reported as not authorized.
            return false;
        }
        public static async Task<BalanceObject> LoadBalance()
        {
            try
            {
                // Without a sport token no request is made and null is returned.
                if (!string.IsNullOrEmpty(SystemResources.Resources.SportAuthToken))
                {
                    using HttpClient client = new HttpClient();
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", SystemResources.Resources.SportAuthToken);
                    var url = SolmeDexStaticData.GetUrl(UrlType.Balance);
                    var response = await client.GetStringAsync(url);
                    var result = JsonConvert.DeserializeObject<SolmeDexUserInfoObject>(response, new JsonSerializerSettings
                    {
                        Error = (sender, error) =>
                        {
                            error.ErrorContext.Handled = true;
                        }
                    });
                    if (result is not null)
                    {
                        var obj = new BalanceObject
                        {
                            Id = result.Id,
                            Username = result.Username,
                            BalanceAmount = result.Balance / 100.0,
                        };
                        // CurrencyItem stays null when the config has no currency list or no id
                        // matches.
                        obj.CurrencyItem = ConfigHelper.Static.Config.Currencies?.FirstOrDefault(s => s.Id == result.Currency);

                        return obj;
                    }
                    else
                    {
                        // An empty parse result starts a sign-out that is not awaited; this method
                        // still returns null right away.
                        CoreClientHelper.SignOut();
                    }
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
            return null;
        }

        public static async Task<PlayerMessageObject> GetPlayerMessage()
        {
            try
            {
                using HttpClient client = new HttpClient();
                // Unlike LoadBalance, this sends the request even when the token is empty.
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", SystemResources.Resources.SportAuthToken);
                var response = await client.GetStringAsync(SolmeDexStaticData.GetUrl(UrlType.PlayerMessage));
                var result = JsonConvert.DeserializeObject<PlayerMessageObject>(response, new JsonSerializerSettings
                {
                    Error = (sender, error) =>
                    {
                        error.ErrorContext.Handled = true;
                    }
                });
                return result;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
            return null;
        }
        public static async Task Logout()
        {
            try
            {
                if (!string.IsNullOrEmpty(SystemResources.Resources.SportAuthToken))
                {
                    using (HttpClient client = new HttpClient())
                    {
                        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", SystemResources.Resources.SportAuthToken);
                        // The response body is ignored; a failed call is only logged, so SignOut
                        // still clears the local session afterwards.
                        await client.GetStringAsync(SolmeDexStaticData.GetBaseUrl(BaseUrlType.Login));
                    }
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Async void fire-and-forget. It checks SportAuthToken but sends RenvavexAuthToken as a
        /// cookie.
        /// </summary>
        public static async void LoadMarketCloudContactKey()
        {
            try
            {
                if (!string.IsNullOrEmpty(SystemResources.Resources.SportAuthToken))
                {
                    using (HttpClient client = new HttpClient())
                    {
                        // The header is added raw as a cookie named authtoken.
                        client.DefaultRequestHeaders.Add("Cookie", "authtoken=" + SystemResources.Resources.RenvavexAuthToken);
                        var response = await client.GetStringAsync(SolmeDexStaticData.GetUrl(UrlType.MarketingCloudContactKey));

                        var result = JsonConvert.DeserializeObject<MarketingCloudeContactKeyObject>(response, new JsonSerializerSettings
                        {
                            Error = (sender, error) =>
                            {
                                error.ErrorContext.Handled = true;
                            }
                        });

                        // Only a successful parse replaces the stored data, so a failed call keeps
                        // the previous value.
                        if (result is not null)
                        {
                            SystemResources.Resources.MarketingCloudeData = result;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
