/*
 * Value converters for XAML bindings that turn strings, booleans, counts and enums into visibility
 * flags or style resources. Each one also implements IMarkupExtension and returns itself from
 * ProvideValue, so markup can create it inline without a resource dictionary entry. Every
 * ConvertBack returns null, so these converters only serve one-way bindings.
 */
using System.Globalization;
using Sportsbook.Native.Resources.Controls;

namespace Sportsbook.Native.Resources.Classes;

/// <summary>
/// True when the value is null or its text is empty. For example, null or "" gives true and "abc"
/// gives false. A single space also gives false, because whitespace is not treated as empty.
/// </summary>
public class StringValueToBooleanReverseConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return string.IsNullOrEmpty(value?.ToString());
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
/// Any input that is not a bool, null included, yields false rather than an inverted value.
/// </summary>
public class BoolToReverseBoolConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is bool b)
        {
            return !b;
        }
        else
        {
            return false;
        }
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
/// Compares the enum member's name with the converter parameter's text, so a parameter naming the
/// bound member shows the control. A null parameter never matches.
/// </summary>
public class InputControlTypeToVisibleConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is InputTypeEnum inputType)
        {
            return inputType.ToString() == parameter?.ToString();
        }

        return false;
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

public class SelectedToBoldConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A value whose text does not parse as a boolean, null included, leaves selected false and
        // is treated as unselected.
        _ = bool.TryParse(value?.ToString(), out var selected);
        if (selected is false)
        {
            // The parameter is a resource key. Unselected returns that key's resource, and
            // selected returns the resource under the same key with "Bold" appended, e.g.
            // "TabLabel" versus "TabLabelBold".
            return Application.Current!.Resources[$"{parameter}"];
        }

        return Application.Current!.Resources[$"{parameter}Bold"];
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

public class CountToVisibilityConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Text that is not an integer, null included, parses to 0 and so gives false. For example,
        // "3" gives true, while "0", "-1" and "2.5" give false.
        _ = int.TryParse(value?.ToString(), out var count);
        return count > 0;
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
/// Decides whether one part of an alert's button area is visible, using the ButtonsEnum value and a
/// parameter that names the part.
/// </summary>
public class AlertButtonsVisibilityConverter : IValueConverter, IMarkupExtension
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is null)
        {
            return false;
        }

        // YesNo, Close and VerticalYesNo each show only the part of the same name plus
        // "Separator", and None shows nothing. For example, Close with parameter "YesNo" gives
        // false, and Close with "Separator" gives true.
        if (value is CustomObjects.ButtonsEnum buttons)
        {
            return buttons switch
            {
                CustomObjects.ButtonsEnum.YesNo => parameter switch
                {
                    _ when (string)parameter == "YesNo" => true,
                    _ when (string)parameter == "Separator" => true,
                    _ => false
                },
                CustomObjects.ButtonsEnum.Close => parameter switch
                {
                    _ when (string)parameter == "Close" => true,
                    _ when (string)parameter == "Separator" => true,
                    _ => false
                },
                CustomObjects.ButtonsEnum.None => false,
                CustomObjects.ButtonsEnum.VerticalYesNo => parameter switch
                {
                    _ when (string)parameter == "VerticalYesNo" => true,
                    _ when (string)parameter == "Separator" => true,
                    _ => false
                },
                _ => false
            };
        }

        return false;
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
