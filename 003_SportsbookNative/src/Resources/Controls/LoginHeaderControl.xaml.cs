using Sportsbook.Native.Pages.Profile;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native.Resources.Controls;

/// <summary>
/// Top bar of the sportsbook and poker views: a back arrow while the page can go back, the logo,
/// and the player's corner: registration and sign-in while signed out, the balance (opening the
/// profile) and deposit while signed in. Sign-in state and balance come from the view's model
/// (IsAuthorized, CurrentBalance); the buttons work the same in every view.
/// </summary>
public partial class LoginHeaderControl : Grid
{
    public static readonly BindableProperty CanGoBackProperty = BindableProperty.Create(nameof(CanGoBack), typeof(bool), typeof(LoginHeaderControl), false);
    public static readonly BindableProperty BackCommandProperty = BindableProperty.Create(nameof(BackCommand), typeof(Command), typeof(LoginHeaderControl));

    public bool CanGoBack
    {
        get => (bool)GetValue(CanGoBackProperty);
        set => SetValue(CanGoBackProperty, value);
    }

    public Command BackCommand
    {
        get => (Command)GetValue(BackCommandProperty);
        set => SetValue(BackCommandProperty, value);
    }

    public LoginHeaderControl()
    {
        InitializeComponent();
    }

    private void OnSignInClicked(object sender, EventArgs e)
    {
        try
        {
            SystemResources.GoTo($"SolmeDexLoginPage?Title={LanguageHelper.GetString("SignIn")}");
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    private void OnRegistrationClicked(object sender, EventArgs e)
    {
        try
        {
            SystemResources.OpenRegistrationPage();
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    private void OnBalanceTapped(object sender, EventArgs e)
    {
        try
        {
            SystemResources.GoTo(nameof(ProfilePage));
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }

    private void OnDepositClicked(object sender, EventArgs e)
    {
        try
        {
            SystemResources.OpenWebView(true, SolmeDexStaticData.GetUrl(UrlType.Deposit), "Deposit");
        }
        catch (Exception ex)
        {
            SystemResources.LogError(ex);
        }
    }
}
