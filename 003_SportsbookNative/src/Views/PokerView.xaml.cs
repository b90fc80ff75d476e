/*
 * Code-behind for a content view whose constructor only loads its XAML layout.
 */
using Sportsbook.Native.ViewModels;

namespace Sportsbook.Native.Views;

public partial class PokerView : ContentView
{
    public PokerView()
    {
        InitializeComponent();
    }
}
