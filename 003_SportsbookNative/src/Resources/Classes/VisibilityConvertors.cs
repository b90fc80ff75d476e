using System.Globalization;

namespace Sportsbook.Native.Resources.Classes;

/// <summary>
/// The opposite of StringValueToBooleanReverseConverter: gives true when the value renders as a
/// non-empty string, so an element shows only while it has text.
/// </summary>
public class StringValueToBooleanConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return !string.IsNullOrEmpty(value?.ToString());
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null;
    }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}

/// <summary>
/// Gives true when a value is set: any object that is not null, and a string only when it is not
/// empty. Used to show a menu row only when its config entry or icon exists.
/// </summary>
public class ValueToVisibilityConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value is string text ? !string.IsNullOrEmpty(text) : value != null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null;
    }

    public object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }
}
