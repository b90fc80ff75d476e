/*
 * Says whether a currency symbol goes before or after an amount.
 */
namespace Sportsbook.Native.Resources.Configs;

public enum CurrencyPositionEnum
{
    Start,
    End
}
