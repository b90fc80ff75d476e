// Stands in for LocalizationResourceManager.Maui's TranslateExtension: `{Translate Key}` in XAML, or
// ProvideValue(null) in code, gives a binding to the key's text that follows culture changes.
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace LocalizationResourceManager.Maui
{
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension<BindingBase>
    {
        /// <summary>The resource key.</summary>
        public string Text { get; set; }

        /// <summary>The service provider is not needed and may be null.</summary>
        public BindingBase ProvideValue(IServiceProvider serviceProvider)
        {
            var manager = LocalizationResourceManager.Current;
            return new Binding(nameof(LocalizationResourceManager.CurrentCulture), BindingMode.OneWay,
                new TextConverter(manager), Text, source: manager);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);

        // Turns each culture the binding sees into the key's text from the manager it follows.
        private sealed class TextConverter : IValueConverter
        {
            private readonly ILocalizationResourceManager _manager;

            public TextConverter(ILocalizationResourceManager manager) => _manager = manager;

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
                _manager.GetValue((string)parameter);

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
                throw new NotSupportedException();
        }
    }
}
