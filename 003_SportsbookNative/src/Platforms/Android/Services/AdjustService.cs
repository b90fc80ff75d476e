using Com.Adjust.Sdk;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.DependencyServices;
using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native.Platforms;

/// <summary>
/// Sends the app's conversion events to Adjust, each under the event token the config names for
/// it. The values arrive as the page or the bet gave them and go out as callback parameters.
/// </summary>
public class AdjustService : IAdjustService
{
    #region IAdjustService
    public void SetPlaceBet(double amount, string currency, string betId, string sportType)
    {
        try
        {
            var adjustEvent = new AdjustEvent(ConfigHelper.Static.Config.Adjust.BetEventToken);
            adjustEvent.SetRevenue(amount, currency);
            // The bet id is also the order id, so Adjust counts a bet once even if it is reported
            // twice.
            adjustEvent.SetOrderId(betId);
            adjustEvent.AddCallbackParameter("betId", betId);
            adjustEvent.AddCallbackParameter("sportType", sportType);
            Com.Adjust.Sdk.Adjust.TrackEvent(adjustEvent);
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    public void SetRegistrationFinished(string command, string userId, string montant, string codePromo)
    {
        TrackWebEvent(ConfigHelper.Static.Config.Adjust.SignupEventToken, command, userId, montant, codePromo);
    }

    public void SetFirstDepositFinished(string command, string userId, string montant, string codePromo)
    {
        TrackWebEvent(ConfigHelper.Static.Config.Adjust.FirstDepositEventToken, command, userId, montant, codePromo);
    }
    #endregion

    #region Methods
    /// <summary>
    /// Sign-up and deposit come from the web pages with the same four values, so they share one
    /// event shape and differ only in the token.
    /// </summary>
    private static void TrackWebEvent(string eventToken, string command, string userId, string montant, string codePromo)
    {
        try
        {
            var adjustEvent = new AdjustEvent(eventToken);
            adjustEvent.AddCallbackParameter("command", command);
            adjustEvent.AddCallbackParameter("userId", userId);
            adjustEvent.AddCallbackParameter("montant", montant);
            adjustEvent.AddCallbackParameter("codePromo", codePromo);
            Com.Adjust.Sdk.Adjust.TrackEvent(adjustEvent);
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }
    #endregion
}
