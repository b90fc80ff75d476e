/*
 * Builds the menu view's visual tree in code: a safe-area header, then a grid with a "Menu"
 * heading over a scroll view of stacked sections. These sections are sport items, two partner
 * banners, general and live-support items, a language picker, theme, biometrics and tracking
 * toggles, other items and a footer. A new MoreViewModel becomes the binding context, so every
 * binding path is resolved against it. Most rows hide themselves through MainConfig flags. The
 * static helpers build the repeated pieces.
 */
using LocalizationResourceManager.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Sportsbook.Native.ControlTemplates;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.ViewModels;

namespace Sportsbook.Native.Views;

/// <summary>
/// Represents the MoreView class, inheriting ContentView functionality.
/// </summary>
public partial class MoreView : ContentView
{
    private ScrollView ScrollViewControl;

    /// <summary>
    /// Registers ScrollViewControl in the view's name scope, creating one when none is set, so it
    /// can be looked up by name.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(ScrollViewControl))]
    private void InitializeComponent()
    {
        ScrollViewControl = new ScrollView();
        var rootNameScope = Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this)
                            ?? new Microsoft.Maui.Controls.Internals.NameScope();
        Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, rootNameScope);
        rootNameScope.RegisterName("ScrollViewControl", ScrollViewControl);
        if (ScrollViewControl.StyleId == null)
        {
            ScrollViewControl.StyleId = "ScrollViewControl";
        }

        this.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorBackgroundPrimary");
        BindingContext = new MoreViewModel();

        var valueToVisibilityConverter =
            (IValueConverter)Application.Current.Resources["ValueToVisibilityConverter"];

        var containerStackComponent = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)),
        };

        var header = new SafeAreaControl();
        Grid.SetRow(header, 0);
        header.SetValue(SafeAreaControl.SafeAreaPositionProperty, SafeAreaPositionEnum.Top);
        header.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorNavBarBackgroundSecondary");
        containerStackComponent.Children.Add(header);

        var containerGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)),
        };
        Grid.SetRow(containerGrid, 1);

        var lblMenu = new CustomLabel { Margin = new Thickness(16, 0, 16, 32) };
        Grid.SetRow(lblMenu, 0);
        lblMenu.SetBinding(Label.TextProperty, CreateTranslation("Menu"));
        lblMenu.SetDynamicResource(VisualElement.StyleProperty, "Heading1");
        containerGrid.Children.Add(lblMenu);

        Grid.SetRow(ScrollViewControl, 1);
        var menuStack = new StackLayout { Spacing = 8 };

        // Sport
        menuStack.Children.Add(CreateSectionLabel("Sport"));

        var entrySearch = new CustomEntry
        {
            HeightRequest = 48,
            Margin = new Thickness(16, 0),
        };
        entrySearch.SetBinding(CustomEntry.PlaceholderProperty, CreateTranslation("SearchHere"));
        entrySearch.SetValue(CustomEntry.IconProperty, ImageSource.FromFile("Search"));
        entrySearch.SetValue(CustomEntry.TopPlaceholderVisibleProperty, false);
        entrySearch.SetBinding(VisualElement.IsVisibleProperty, new Binding("MainConfig.HasMenuSearch"));
        menuStack.Children.Add(entrySearch);

        var layoutCategory = new CustomMenuItemsContainer { Margin = new Thickness(16, 0) };
        var itemStatistics = CreateMenuArrowItem("MainConfig.MenuStatistics", "Statistics", "StatisticsCommand", valueToVisibilityConverter);
        itemStatistics.SetValue(CustomMenuArrowItem.ItemPositionProperty, CustomItemPositionEnum.First);
        layoutCategory.Children.Add(itemStatistics);
        var itemDrafts = CreateMenuArrowItem("MainConfig.MenuDrafts", "Drafts", "DraftsCommand", valueToVisibilityConverter);
        itemDrafts.SetValue(CustomMenuArrowItem.ItemPositionProperty, CustomItemPositionEnum.Middle);
        layoutCategory.Children.Add(itemDrafts);
        var itemFavorites = CreateMenuArrowItem("MainConfig.MenuFavorites", "Favorites", "FavoritesCommand", valueToVisibilityConverter);
        itemFavorites.SetValue(CustomMenuArrowItem.ItemPositionProperty, CustomItemPositionEnum.Last);
        layoutCategory.Children.Add(itemFavorites);
        menuStack.Children.Add(layoutCategory);

        // Partner banners
        var gridRenvavexBannerContainer = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star)),
            HeightRequest = 71,
            ColumnSpacing = 8,
            Margin = new Thickness(16, 32, 16, 6),
        };
        gridRenvavexBannerContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("MainConfig.HasMenuRenvavexBanners"));
        gridRenvavexBannerContainer.Children.Add(CreateBanner(0, "RenvavexBannerCommand",
            new Color(0.1254902f, 0.30980393f, 0.29411766f, 1f), "renvavex_banner", 12, 53));
        gridRenvavexBannerContainer.Children.Add(CreateBanner(1, "RenvavexPokerBannerCommand",
            new Color(0.11764706f, 0.3137255f, 0.5686275f, 1f), "renvavex_bannerpoker", 27, 54));
        var gridRenvavexBannerWrapper = new Grid();
        gridRenvavexBannerWrapper.Children.Add(gridRenvavexBannerContainer);
        menuStack.Children.Add(gridRenvavexBannerWrapper);

        // General
        menuStack.Children.Add(CreateSectionLabel("General"));

        var layoutGeneral = new CustomMenuItemsContainer { Margin = new Thickness(16, 0) };
        layoutGeneral.Children.Add(CreateMenuArrowItem("MainConfig.MenuPromo", "Promo", "PromoCommand", valueToVisibilityConverter));
        layoutGeneral.Children.Add(CreateMenuArrowItem("MainConfig.MenuFaq", "Faq", "FAQCommand", valueToVisibilityConverter));
        layoutGeneral.Children.Add(CreateMenuArrowItem("MainConfig.MenuContactUs", "ContactUs", "ContactUsCommand", valueToVisibilityConverter));
        layoutGeneral.Children.Add(CreateMenuArrowItem("MainConfig.MenuRules", "Rules", "RulesCommand", valueToVisibilityConverter));
        menuStack.Children.Add(layoutGeneral);

        // Live support
        var lblLiveSupport = CreateSectionLabel("Category");
        lblLiveSupport.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("MainConfig.MenuLiveSupport", converter: valueToVisibilityConverter));
        menuStack.Children.Add(lblLiveSupport);

        var layoutLiveSupport = new CustomMenuItemsContainer();
        var itemLiveSupport = CreateMenuArrowItem("MainConfig.MenuLiveSupport", "LiveSupport", null, valueToVisibilityConverter);
        itemLiveSupport.Margin = new Thickness(16, 0);
        layoutLiveSupport.Children.Add(itemLiveSupport);
        menuStack.Children.Add(layoutLiveSupport);

        // Language
        var gridLanguages = new Grid
        {
            HeightRequest = 48,
            Margin = new Thickness(16, 32, 16, 0),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)),
        };
        gridLanguages.SetBinding(VisualElement.IsVisibleProperty, new Binding("MainConfig.HasMenuLanguages"));

        var languagesBackground = new BoxView { CornerRadius = new CornerRadius(10) };
        Grid.SetColumn(languagesBackground, 0);
        Grid.SetColumnSpan(languagesBackground, 2);
        languagesBackground.SetDynamicResource(BoxView.ColorProperty, "ColorBackgroundInput");
        gridLanguages.Children.Add(languagesBackground);

        var lblLanguage = new CustomLabel
        {
            Margin = new Thickness(16, 14),
            VerticalOptions = LayoutOptions.Center,
        };
        Grid.SetColumn(lblLanguage, 0);
        lblLanguage.SetBinding(Label.TextProperty, CreateTranslation("Language"));
        lblLanguage.SetDynamicResource(VisualElement.StyleProperty, "Body1");
        gridLanguages.Children.Add(lblLanguage);

        var segmentedLanguages = new CustomSegmentedControl
        {
            Margin = new Thickness(7, 0),
            WidthRequest = 153,
        };
        Grid.SetColumn(segmentedLanguages, 1);
        segmentedLanguages.SetBinding(CustomSegmentedControl.ItemsProperty, new Binding("LanguageList"));
        segmentedLanguages.SetBinding(CustomSegmentedControl.SelectedItemProperty,
            new Binding("SelectedLanguage", BindingMode.TwoWay));
        gridLanguages.Children.Add(segmentedLanguages);
        menuStack.Children.Add(gridLanguages);

        // Dark theme
        var itemDarkTheme = new CustomToggledItem { Margin = new Thickness(16, 0) };
        itemDarkTheme.SetBinding(CustomToggledItem.TextProperty, CreateTranslation("DarkTheme"));
        itemDarkTheme.SetValue(CustomToggledItem.ToggleMarginProperty, new Thickness(0, 0, 10, 0));
        itemDarkTheme.SetValue(CustomToggledItem.ItemPositionProperty, CustomItemPositionEnum.Single);
        itemDarkTheme.SetBinding(CustomToggledItem.IsCheckedProperty, new Binding("IsDarkTheme", BindingMode.TwoWay));
        itemDarkTheme.SetBinding(CustomToggledItem.CommandProperty, new Binding("DarkThemeToggledCommand"));
        itemDarkTheme.SetBinding(VisualElement.IsVisibleProperty, new Binding("MainConfig.HasMenuTheme"));
        menuStack.Children.Add(itemDarkTheme);

        // Biometrics
        var itemBiometricsContainer = new Grid { Margin = new Thickness(16, 0) };
        itemBiometricsContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding("MainConfig.HasMenuFaceId"));
        var itemBiometrics = new CustomToggledItem();
        itemBiometrics.SetBinding(CustomToggledItem.TextProperty, new Binding("BiometricText"));
        itemBiometrics.SetValue(CustomToggledItem.ToggleMarginProperty, new Thickness(0, 0, 10, 0));
        itemBiometrics.SetValue(CustomToggledItem.ItemPositionProperty, CustomItemPositionEnum.Single);
        itemBiometrics.SetBinding(CustomToggledItem.IsCheckedProperty, new Binding("IsBiometricAuthActive", BindingMode.TwoWay));
        itemBiometrics.SetBinding(CustomToggledItem.CommandProperty, new Binding("BiometricAuthCommand"));
        itemBiometrics.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAuthorized"));
        itemBiometrics.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsBiometricAuthEnabled"));
        itemBiometricsContainer.Children.Add(itemBiometrics);
        menuStack.Children.Add(itemBiometricsContainer);

        // Tracking consent
        var itemTracking = new CustomToggledItem { Margin = new Thickness(16, 0) };
        itemTracking.SetBinding(CustomToggledItem.TextProperty, CreateTranslation("AttPopupAllowTraking"));
        itemTracking.SetBinding(CustomToggledItem.DescriptionProperty, CreateTranslation("AttPopupMessage"));
        itemTracking.SetValue(CustomToggledItem.ToggleMarginProperty, new Thickness(0, 0, 10, 0));
        itemTracking.SetValue(CustomToggledItem.ItemPositionProperty, CustomItemPositionEnum.Single);
        itemTracking.SetBinding(CustomToggledItem.IsCheckedProperty, new Binding("AllowTraking", BindingMode.TwoWay));
        itemTracking.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAndroid"));
        menuStack.Children.Add(itemTracking);

        // Other
        var lblOther = CreateSectionLabel("Other");
        lblOther.SetBinding(VisualElement.IsVisibleProperty, new Binding("MainConfig.HasMenuOthers"));
        menuStack.Children.Add(lblOther);

        var layoutOther = new CustomMenuItemsContainer { Margin = new Thickness(16, 0) };
        layoutOther.Children.Add(CreateMenuArrowItem("MainConfig.MenuPrivacyPolicy", "PrivacyPolicy", null, valueToVisibilityConverter));
        layoutOther.Children.Add(CreateMenuArrowItem("MainConfig.MenuTermsOfUse", "TermsOfUse", null, valueToVisibilityConverter));
        menuStack.Children.Add(layoutOther);

        // Footer
        var footer = new RenvavexMenuFooter { Margin = new Thickness(0, 24, 0, 0) };
        footer.SetBinding(VisualElement.IsVisibleProperty, new Binding("MainConfig.HasMenuRenvavexFooter"));
        footer.SetBinding(RenvavexMenuFooter.FooterDataProperty, new Binding("SolmeDexFooter"));
        footer.SetBinding(RenvavexMenuFooter.SocialItemCommandProperty, new Binding("SocialNetworkCommand"));
        footer.SetBinding(RenvavexMenuFooter.LegalTermsItemCommandProperty, new Binding("LegalTermsItemCommand"));
        footer.SetBinding(RenvavexMenuFooter.LegalImageItemCommandProperty, new Binding("LegalImageItemCommand"));
        footer.SetBinding(RenvavexMenuFooter.ContactInfoCommandProperty, new Binding("ContactInfoCommand"));
        footer.SetBinding(RenvavexMenuFooter.AnjTextCommandProperty, new Binding("AnjTextCommand"));
        menuStack.Children.Add(footer);

        ScrollViewControl.Content = menuStack;
        containerGrid.Children.Add(ScrollViewControl);
        containerStackComponent.Children.Add(containerGrid);
        Content = containerStackComponent;
    }

    /// <summary>
    /// Turns a resource key into the binding TranslateExtension provides, without a service
    /// provider.
    /// </summary>
    private static BindingBase CreateTranslation(string key) =>
        ((IMarkupExtension<BindingBase>)new TranslateExtension { Text = key }).ProvideValue(null);

    private static CustomLabel CreateSectionLabel(string textKey)
    {
        var label = new CustomLabel { Margin = new Thickness(16, 18, 0, 0) };
        label.SetBinding(Label.TextProperty, CreateTranslation(textKey));
        label.SetDynamicResource(VisualElement.StyleProperty, "Label2");
        return label;
    }

    private static CustomMenuArrowItem CreateMenuArrowItem(string configPath, string textKey, string commandPath,
        IValueConverter visibilityConverter)
    {
        var item = new CustomMenuArrowItem();
        // For "MainConfig.MenuPromo" the icon binds to MainConfig.MenuPromo.Icon, while the
        // visibility binding below converts MainConfig.MenuPromo itself.
        item.SetBinding(CustomMenuArrowItem.IconProperty, new Binding(configPath + ".Icon"));
        item.SetBinding(CustomMenuArrowItem.TextProperty, CreateTranslation(textKey));
        // A null path leaves the item with no command, as for LiveSupport, PrivacyPolicy and
        // TermsOfUse.
        if (commandPath != null)
        {
            item.SetBinding(CustomMenuArrowItem.CommandProperty, new Binding(commandPath));
        }
        item.SetBinding(VisualElement.IsVisibleProperty, new Binding(configPath, converter: visibilityConverter));
        return item;
    }

    private static Grid CreateBanner(int column, string commandPath, Color color, string imageFile,
        double imageHeight, double imageWidth)
    {
        var banner = new Grid();
        Grid.SetColumn(banner, column);

        var tapGesture = new TapGestureRecognizer();
        // The tap makes the whole tile clickable; the command path resolves against the inherited
        // MoreViewModel.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
        banner.GestureRecognizers.Add(tapGesture);

        // Added before the image, so the image draws over the rounded coloured background.
        banner.Children.Add(new BoxView
        {
            Color = color,
            CornerRadius = new CornerRadius(10),
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
        });
        banner.Children.Add(new Image
        {
            Source = ImageSource.FromFile(imageFile),
            HeightRequest = imageHeight,
            WidthRequest = imageWidth,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
        });
        return banner;
    }
}
