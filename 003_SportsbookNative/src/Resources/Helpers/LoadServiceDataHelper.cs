/*
 * Refreshes the shared CurrentBalance from the server. With balanceChanged set, it polls until the
 * server reports a different amount or the retry limit is reached, so a balance update the server
 * has not applied yet is still picked up.
 */
using Sportsbook.Native.Resources.Classes;

namespace Sportsbook.Native.Resources.Helpers
{
    public static class LoadServiceDataHelper
    {
        public static async Task LoadBalance(bool balanceChanged = false)
        {
            try
            {

                if (balanceChanged)
                {
                    int tryCount = 0;
                    while (true)
                    {
                        var balance = await SolmeDexServiceHelper.LoadBalance();
                        // The new value is accepted once the amount differs or tryCount reaches 5:
                        // at most six loads with five 5-second waits, about 25 seconds.
                        if (balance.BalanceAmount != SystemResources.Resources.CurrentBalance.BalanceAmount || tryCount == 5)
                        {
                            SystemResources.Resources.CurrentBalance = balance;
                            break;
                        }
                        tryCount++;
                        await Task.Delay(5000);
                    }
                }
                else
                {
                    SystemResources.Resources.CurrentBalance = await SolmeDexServiceHelper.LoadBalance();
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
