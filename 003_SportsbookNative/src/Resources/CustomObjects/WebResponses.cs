using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native.Resources.CustomObjects
{
    /// <summary>
    /// A message from a web page, read by WebResponseHelper.GetResponse. Action comes from the
    /// message's action name; the other members come from its payload and stay at their defaults
    /// when the payload lacks them.
    /// </summary>
    public class SportsWebResponse
    {
        public SportsWebTypesEnum Action { get; set; }
        public bool? CanGoBack { get; set; }
        public string Url { get; set; }
        public int Currency { get; set; }
        /// <summary>
        /// In minor units, e.g. 1250 for 12.50.
        /// </summary>
        public double Amount { get; set; }
        public string BetId { get; set; }
        public string SportName { get; set; }
        public int InPlayCount { get; set; }
        public int MyBetsCount { get; set; }
        public string Title { get; set; }
        public string Subject { get; set; }
        public bool Status { get; set; }
        /// <summary>
        /// The scrollY message's amount, rounded to a whole number.
        /// </summary>
        public int IntValue { get; set; }
    }

    /// <summary>
    /// A message from the poker page, read by WebResponseHelper.GetRenvavexPokerResponse.
    /// </summary>
    public class RenvavexPokerResponse
    {
        public RenvavexEventType RenvavexEventType { get; set; }
        public PokerPayload PokerPayload { get; set; }
    }

    public class PokerPayload
    {
        /// <summary>
        /// The game to launch; it already has a query string.
        /// </summary>
        public string Url { get; set; }
    }

    /// <summary>
    /// A command message from a page script on the login site, read by
    /// WebResponseHelper.GetRenvavexWebResponse. A record, so a message that carried nothing equals
    /// new RenvavexResponse().
    /// </summary>
    public record RenvavexResponse
    {
        /// <summary>
        /// The command names the kind, case-insensitively: "adjust" or "biometrics"; any other
        /// command gives None.
        /// </summary>
        public RenvavexResponseTypesEnum RenvavexResponseType => WebResponseHelper.GetEnumByName<RenvavexResponseTypesEnum>(Command);

        public string Command { get; init; }
        public RenvavexParameters Parameters { get; init; }
        public BiometricsEventsEnum BiometricsEventsType { get; init; }
        public Biometricmessage Biometricmessage { get; init; }
    }

    public record RenvavexParameters
    {
        public string UserId { get; init; }
        public double? Montant { get; init; }
        public string CodePromo { get; init; }
    }

    public record Biometricmessage
    {
        public BiometricParameters Parameters { get; init; }
    }

    public record BiometricParameters
    {
        public string Pin { get; init; }
        public string Username { get; init; }
        public string Birthdate { get; init; }
        public bool? Value { get; init; }
    }

    /// <summary>
    /// A sign-up or deposit message posted through window.&lt;Platform&gt;.logSignUp / logDeposit
    /// (SystemResources.GetSignUpAdjustScript), flattened from its parameters. A record, so an empty
    /// message equals new RenvavexRegisterFinishResponse().
    /// </summary>
    public record RenvavexRegisterFinishResponse
    {
        public string Command { get; init; }
        public string UserId { get; init; }
        public string Montant { get; init; }
        public string CodePromo { get; init; }
    }
}
