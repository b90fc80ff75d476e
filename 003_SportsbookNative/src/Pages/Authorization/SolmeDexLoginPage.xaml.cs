/*
 * Page that takes its title from the "Title" navigation query and copies it into its login view
 * model each time it appears.
 */
using Sportsbook.Native.ViewModels.Authorization;
using System.Diagnostics.CodeAnalysis;

namespace Sportsbook.Native.Pages.Authorization;

[QueryProperty(nameof(Title), "Title")]
public partial class SolmeDexLoginPage : ContentPage
{
    public SolmeDexLoginPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // The copy happens only when the binding context is that view model; any other context is
        // left untouched.
        if (BindingContext is SolmeDexLoginViewModel vm)
        {
            vm.Title = base.Title;
        }
    }
}
