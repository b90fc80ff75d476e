/*
 * Declares three void operations that take bet, registration and first-deposit details;
 * registration and first deposit take identical string parameters.
 */
namespace Sportsbook.Native.Resources.DependencyServices
{
    public interface IAdjustService
    {
        void SetPlaceBet(double amount, string currency, string betId, string sportType);
        void SetRegistrationFinished(string command, string userId, string montant, string codePromo);
        void SetFirstDepositFinished(string command, string userId, string montant, string codePromo);
    }
}
