/*
 * Enumerations naming navigation bar items, input field kinds, and the top or bottom safe-area
 * edge.
 */
namespace Sportsbook.Native.Resources.Controls;

public enum NavBarItemTypeEnum
{
    Home,
    Sport,
    Live,
    MyBets,
    Profile,
    More,
    Promos,
    Menu,
    None,
    Poker,
}


public enum InputTypeEnum
{
    Entry,
    Picker,
    Verify,
    DatePicker,
    Label
}

public enum SafeAreaPositionEnum
{
    Top,
    Bottom,
}
