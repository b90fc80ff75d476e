/*
 * DatePicker subclass that adds Placeholder and HorizontalTextAlignment bindable properties; the
 * class only stores them and does no drawing or formatting of its own.
 */
using Microsoft.Maui.Controls;
namespace Sportsbook.Native.Resources.Controls;

public class CustomClearDatePicker : DatePicker
{
    /// <summary>
    /// Defaults to null and flows one way from the binding source; nothing in this class reacts
    /// when it changes.
    /// </summary>
    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(CustomClearDatePicker), default(string), BindingMode.OneWay);
    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(CustomClearDatePicker), null, BindingMode.OneWay);
    public TextAlignment HorizontalTextAlignment
    {
        get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty);
        set => SetValue(HorizontalTextAlignmentProperty, value);
    }

    public CustomClearDatePicker()
    {
    }
}
