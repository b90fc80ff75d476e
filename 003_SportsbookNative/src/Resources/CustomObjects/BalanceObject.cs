using System.Globalization;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native.Resources.CustomObjects
{
    /// <summary>
    /// The player's balance as the app shows it, built by SolmeDexServiceHelper.LoadBalance from
    /// the server's user info.
    /// </summary>
    public class BalanceObject
    {
        /// <summary>
        /// Shown in place of the amount while the player has hidden it on the profile page.
        /// </summary>
        public const string HiddenBalanceText = "*****";

        public long Id { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// In major units, e.g. 12.5 for a server balance of 1250.
        /// </summary>
        public double BalanceAmount { get; set; }
        /// <summary>
        /// Null when the server's currency id is not in the config.
        /// </summary>
        public CurrencyConfig CurrencyItem { get; set; }

        /// <summary>
        /// Read again on each get, so raising CurrentBalance after a language change or after
        /// ShowBalanceAmount flips re-renders it: the amount with two decimals in the current
        /// language's format, and the currency symbol before or after it as the currency's
        /// PositionsByLang gives for that language (after it when no entry matches).
        /// </summary>
        public string DisplayBalance
        {
            get
            {
                if (!Settings.ShowBalanceAmount)
                    return HiddenBalanceText;

                var amount = BalanceAmount.ToString("N2", CultureInfo.GetCultureInfo(Settings.CurrentLanguage));
                var symbol = CurrencyItem?.Symbol;
                if (string.IsNullOrEmpty(symbol))
                    return amount;

                var languageId = LanguageHelper.GetCurrentLanguage()?.Id;
                var position = CurrencyItem.PositionsByLang?.FirstOrDefault(s => s.LanguageId == languageId)?.Position ?? CurrencyPositionEnum.End;
                return position == CurrencyPositionEnum.Start ? $"{symbol}{amount}" : $"{amount} {symbol}";
            }
        }
    }
}
