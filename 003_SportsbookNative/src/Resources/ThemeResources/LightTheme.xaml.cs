/*
 * Resource dictionary code-behind; constructing it runs InitializeComponent to load the paired
 * XAML's resources.
 */
namespace Sportsbook.Native.Resources.ThemeResources;
using Microsoft.Maui.Graphics;

public partial class LightTheme : global::Microsoft.Maui.Controls.ResourceDictionary
{
    public LightTheme()
    {
        InitializeComponent();
    }
}
