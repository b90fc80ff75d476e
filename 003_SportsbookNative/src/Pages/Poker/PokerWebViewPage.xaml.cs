/*
 * MAUI content page whose controls are declared entirely in its XAML markup.
 */
using Microsoft.Maui.Controls;

namespace Sportsbook.Native.Pages.Poker;

public partial class PokerWebViewPage : ContentPage
{
    /// <summary>
    /// Without InitializeComponent the XAML-declared controls are never built, leaving the page
    /// blank.
    /// </summary>
    public PokerWebViewPage() => InitializeComponent();
}
