using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.CustomObjects;

namespace Sportsbook.Native.Resources.Helpers
{
    /// <summary>
    /// Reads the messages that web pages post to the app (nativeapp.message on Android). A page
    /// message is JSON {action, payload}: the action names the kind and the payload carries its
    /// values, e.g. {"action":"scrollY","payload":{"amount":120}}. Messages from the page script
    /// functions the app defines (window.&lt;Platform&gt;.logSignUp / logDeposit, the login site's
    /// biometrics calls) have no action and carry {command, parameters} instead.
    /// </summary>
    public static class WebResponseHelper
    {
        /// <summary>
        /// Skips members whose values do not fit, as the app's other JSON readers do.
        /// </summary>
        private static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            Error = (sender, error) => error.ErrorContext.Handled = true
        });

        /// <summary>
        /// Never null. The action maps to SportsWebTypesEnum by name (see GetEnumByName), and an
        /// unknown name gives Unknown. A message with no action but a command is JavascriptAction
        /// when the command names a RenvavexResponseTypesEnum kind ("adjust", "biometrics") and
        /// RenvavexRegisterFinish otherwise ("signup", "deposit"). Text that is not a JSON object
        /// gives Unknown.
        /// </summary>
        public static SportsWebResponse GetResponse(string data)
        {
            try
            {
                if (JToken.Parse(data) is not JObject message)
                    return new SportsWebResponse();

                var payload = message["payload"] as JObject;
                var response = payload?.ToObject<SportsWebResponse>(Serializer) ?? new SportsWebResponse();

                var action = (string)message["action"];
                var command = (string)message["command"];
                if (action != null)
                    response.Action = GetEnumByName<SportsWebTypesEnum>(action);
                else if (command != null)
                    response.Action = GetEnumByName<RenvavexResponseTypesEnum>(command) != RenvavexResponseTypesEnum.None
                        ? SportsWebTypesEnum.JavascriptAction
                        : SportsWebTypesEnum.RenvavexRegisterFinish;

                // The scroll listener sends the page's scrollY, which can be fractional.
                if (response.Action == SportsWebTypesEnum.ScrollY)
                    response.IntValue = (int)Math.Round((double?)payload?["amount"] ?? 0);

                return response;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }

            return new SportsWebResponse();
        }

        /// <summary>
        /// The poker page's message: either an event name alone, such as "poker-user-is-not-auth",
        /// or {action, payload: {url}}; the name maps to RenvavexEventType (see GetEnumByName), and
        /// an unknown one, such as the echoed "poker-user-auth-success", gives 0. Null when the text
        /// is not JSON.
        /// </summary>
        public static RenvavexPokerResponse GetRenvavexPokerResponse(string data)
        {
            try
            {
                var message = JToken.Parse(data);
                var name = message.Type == JTokenType.String ? (string)message : (string)message["action"];
                return new RenvavexPokerResponse
                {
                    RenvavexEventType = GetEnumByName<RenvavexEventType>(name),
                    PokerPayload = (message as JObject)?["payload"]?.ToObject<PokerPayload>(Serializer),
                };
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }

            return null;
        }

        /// <summary>
        /// The login site's command message, e.g. {"command":"adjust","parameters":{"userId":..,
        /// "montant":..,"codePromo":..}} or {"command":"biometrics","biometricsEventsType":
        /// "EnableBiometrics","biometricmessage":{"parameters":{"pin":..,"username":..,
        /// "birthdate":..,"value":..}}}; member names match case-insensitively. Null when the text is
        /// not a JSON object.
        /// </summary>
        public static RenvavexResponse GetRenvavexWebResponse(string data)
        {
            try
            {
                return (JToken.Parse(data) as JObject)?.ToObject<RenvavexResponse>(Serializer);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }

            return null;
        }

        /// <summary>
        /// The message logSignUp / logDeposit post: {command, parameters: {userId, montant,
        /// codePromo}}, with the parameters taken as text. Null when the text is not a JSON object.
        /// </summary>
        public static RenvavexRegisterFinishResponse GetRenvavexResponse(string data)
        {
            try
            {
                if (JToken.Parse(data) is not JObject message)
                    return null;

                var parameters = message["parameters"] as JObject;
                return new RenvavexRegisterFinishResponse
                {
                    Command = (string)message["command"],
                    UserId = (string)parameters?["userId"],
                    Montant = (string)parameters?["montant"],
                    CodePromo = (string)parameters?["codePromo"],
                };
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }

            return null;
        }

        /// <summary>
        /// Matches a member name case-insensitively and without dashes, so "didNavigate",
        /// "DOCUMENTLOADED" and "poker-user-launch-game" all match; no match gives default(T).
        /// </summary>
        public static T GetEnumByName<T>(string name) where T : struct, Enum
        {
            var key = name?.Replace("-", "");
            return Enum.GetValues<T>().FirstOrDefault(s => string.Equals(s.ToString(), key, StringComparison.OrdinalIgnoreCase));
        }
    }
}
