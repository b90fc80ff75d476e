/*
 * Code-behind page whose constructor only builds the controls declared in its XAML.
 */
using Sportsbook.Native.ViewModels.Trakings;

namespace Sportsbook.Native.Pages.Trakings;

public partial class ConfirmTrakingPage : ContentPage
{
    public ConfirmTrakingPage()
    {
        InitializeComponent();
    }
}
