/*
 * Main page whose constructor only builds its XAML-declared controls.
 */
using Sportsbook.Native.ViewModels;
using Sportsbook.Native.Views;
using Microsoft.Maui.Graphics;

namespace Sportsbook.Native;

public partial class MainPage : ContentPage
{
    public MainPage()
    {
        // Without this call, named controls stay null.
        InitializeComponent();
    }
}
