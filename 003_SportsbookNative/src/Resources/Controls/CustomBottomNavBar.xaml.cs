/*
 * Grid-based bottom navigation bar whose layout comes from its XAML. It exposes a collection of
 * NavBarItem entries and a DataTemplate as bindable properties, so the markup can render one
 * templated view per item.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls.Xaml;
using Sportsbook.Native.Resources.Classes;

namespace Sportsbook.Native.Resources.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CustomBottomNavBar : Grid
{
    /// <summary>
    /// Defaults to null and binds one way, so the bar shows items only after a collection is bound
    /// or assigned.
    /// </summary>
    public static readonly BindableProperty ItemsProperty = BindableProperty.Create(nameof(Items), typeof(ObservableCollection<NavBarItem>), typeof(CustomBottomNavBar), default(ObservableCollection<NavBarItem>), BindingMode.OneWay);
    public ObservableCollection<NavBarItem> Items
    {
        get => (ObservableCollection<NavBarItem>)GetValue(ItemsProperty);
        set => SetValue(ItemsProperty, value);
    }

    public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CustomBottomNavBar), default(DataTemplate), BindingMode.OneWay);
    public DataTemplate ItemTemplate
    {
        get => (DataTemplate)GetValue(ItemTemplateProperty);
        set => SetValue(ItemTemplateProperty, value);
    }

    public CustomBottomNavBar()
    {
        InitializeComponent();
    }
}
