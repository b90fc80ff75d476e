/*
 * Groups alert settings into one object with public get/set properties and no logic or validation,
 * so the string and Color properties stay null until a caller sets them.
 */
using Sportsbook.Native.Resources.CustomObjects;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace Sportsbook.Native.Pages;

public class AlertParam
{
    public string Title { get; set; }
    public string Message { get; set; }
    public ButtonsEnum Buttons { get; set; }
    public string CloseTextKey { get; set; }
    public string YesTextKey { get; set; }
    public string NoTextKey { get; set; }
    public Microsoft.Maui.Graphics.Color BackgroundColor { get; set; }
    public Microsoft.Maui.Graphics.Color YesButtonTextColor { get; set; }
    public Microsoft.Maui.Graphics.Color NoButtonTextColor { get; set; }
}
