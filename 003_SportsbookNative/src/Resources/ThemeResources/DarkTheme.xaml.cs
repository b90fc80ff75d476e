/*
 * Resource dictionary code-behind whose constructor loads the paired XAML's resources through
 * InitializeComponent.
 */
namespace Sportsbook.Native.Resources.ThemeResources;
using Microsoft.Maui.Graphics;

public partial class DarkTheme : global::Microsoft.Maui.Controls.ResourceDictionary
{
    public DarkTheme()
    {
        InitializeComponent();
    }
}
