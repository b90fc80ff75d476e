/*
 * Code-behind for a content view that only loads its XAML-defined layout through
 * InitializeComponent and holds no state or logic of its own.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Sportsbook.Native.ViewModels;
using Sportsbook.Native.Extensions;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Helpers;
using Ext = Sportsbook.Native.Extensions;

namespace Sportsbook.Native.Views;

public partial class SportsBookView : ContentView
{
    public SportsBookView()
    {
        InitializeComponent();
    }
}
