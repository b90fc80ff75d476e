/*
 * Renders a menu footer from a bound SolmeDexFooterObject and forwards taps on its social links,
 * legal terms, legal images, contact entries and regulator notice to commands supplied by the
 * host. Whenever FooterData is set, the constructor's PropertyChanged handler recomputes
 * SocialItemWidth and LegalImagesItemWidth so each row of items shares the screen width evenly.
 * The tap handlers read the tapped Grid's BindingContext, check its type and pass it as the
 * command parameter, so each command receives the model object rather than the view.
 */
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.Helpers;

namespace Sportsbook.Native.ControlTemplates;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RenvavexMenuFooter : ContentView
{
    public RenvavexMenuFooter()
    {
        InitializeComponent();

        // The widths are derived here because they depend on the item counts of the newly assigned
        // FooterData, and the handler runs after every change of FooterData, so reassigning it
        // recomputes both widths.
        this.PropertyChanged += (sender, e) =>
        {
            if (e.PropertyName == nameof(FooterData))
            {
                var itemCount = FooterData?.socialSection?.linkItem?.Count ?? 0;
                // Items are separated by 8-unit gaps, one fewer than the item count; for example,
                // 4 items give 24 units of gaps.
                double totalPadding = (itemCount - 1) * 8;
                // Converts the main display width from pixels to device-independent units so it
                // matches layout sizes; for example, 1080 px at density 3 gives 360.
                var width = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
                // Subtracts 32 units of horizontal margin and the gaps, then shares the rest
                // equally: with 360 units and 4 items, (360 - 32 - 24) / 4 = 76.
                SocialItemWidth = (width - 32.0 - totalPadding) / itemCount;

                var legalImagesCount = FooterData?.legalImages?.Count ?? 0;
                double legalImagesTotalPadding = (legalImagesCount - 1) * 8;
                // Same split for the legal image row, using the same screen width and margin but
                // its own item count.
                LegalImagesItemWidth = (width - 32.0 - legalImagesTotalPadding) / legalImagesCount;
            }
        };
    }

    /// <summary>
    /// Set by the host; each change triggers the width recalculation registered in the constructor.
    /// </summary>
    public static readonly BindableProperty FooterDataProperty =
        BindableProperty.Create(nameof(FooterData), typeof(SolmeDexFooterObject), typeof(RenvavexMenuFooter), null, BindingMode.OneWay);
    public SolmeDexFooterObject FooterData
    {
        get => (SolmeDexFooterObject)GetValue(FooterDataProperty);
        set => SetValue(FooterDataProperty, value);
    }

    public static readonly BindableProperty SocialItemWidthProperty =
        BindableProperty.Create(nameof(SocialItemWidth), typeof(double), typeof(RenvavexMenuFooter), null, BindingMode.OneWay);
    public double SocialItemWidth
    {
        get => (double)GetValue(SocialItemWidthProperty);
        set => SetValue(SocialItemWidthProperty, value);
    }

    public static readonly BindableProperty LegalImagesItemWidthProperty =
        BindableProperty.Create(nameof(LegalImagesItemWidth), typeof(double), typeof(RenvavexMenuFooter), null, BindingMode.OneWay);
    public double LegalImagesItemWidth
    {
        get => (double)GetValue(LegalImagesItemWidthProperty);
        set => SetValue(LegalImagesItemWidthProperty, value);
    }

    /// <summary>
    /// The command properties are TwoWay, so a command assigned on this control is also pushed back
    /// to the bound source.
    /// </summary>
    public static readonly BindableProperty SocialItemCommandProperty =
        BindableProperty.Create(nameof(SocialItemCommand), typeof(Command), typeof(RenvavexMenuFooter), null, BindingMode.TwoWay);
    public Command SocialItemCommand
    {
        get => (Command)GetValue(SocialItemCommandProperty);
        set => SetValue(SocialItemCommandProperty, value);
    }

    public static readonly BindableProperty LegalTermsItemCommandProperty =
        BindableProperty.Create(nameof(LegalTermsItemCommand), typeof(Command), typeof(RenvavexMenuFooter), null, BindingMode.TwoWay);
    public Command LegalTermsItemCommand
    {
        get => (Command)GetValue(LegalTermsItemCommandProperty);
        set => SetValue(LegalTermsItemCommandProperty, value);
    }

    public static readonly BindableProperty LegalImageItemCommandProperty =
        BindableProperty.Create(nameof(LegalImageItemCommand), typeof(Command), typeof(RenvavexMenuFooter), null, BindingMode.TwoWay);
    public Command LegalImageItemCommand
    {
        get => (Command)GetValue(LegalImageItemCommandProperty);
        set => SetValue(LegalImageItemCommandProperty, value);
    }

    public static readonly BindableProperty ContactInfoCommandProperty =
        BindableProperty.Create(nameof(ContactInfoCommand), typeof(Command), typeof(RenvavexMenuFooter), null, BindingMode.TwoWay);
    public Command ContactInfoCommand
    {
        get => (Command)GetValue(ContactInfoCommandProperty);
        set => SetValue(ContactInfoCommandProperty, value);
    }

    public static readonly BindableProperty AnjTextCommandProperty =
        BindableProperty.Create(nameof(AnjTextCommand), typeof(Command), typeof(RenvavexMenuFooter), null, BindingMode.TwoWay);
    public Command AnjTextCommand
    {
        get => (Command)GetValue(AnjTextCommandProperty);
        set => SetValue(AnjTextCommandProperty, value);
    }

    private void SocialTapped(object sender, EventArgs e)
    {
        // The cast requires the gesture to be attached to a Grid; a BindingContext of another type
        // is ignored, and a null command makes the tap do nothing.
        if (((Grid)sender).BindingContext is LinkItem item)
        {
            SocialItemCommand?.Execute(item);
        }
    }

    private void LegalTermsTapped(object sender, EventArgs e)
    {
        if (((Grid)sender).BindingContext is Link item)
        {
            LegalTermsItemCommand?.Execute(item);
        }
    }

    private void LegalImageTapped(object sender, EventArgs e)
    {
        if (((Grid)sender).BindingContext is LegalImage item)
        {
            LegalImageItemCommand?.Execute(item);
        }
    }

    private void ContactTapped(object sender, EventArgs e)
    {
        if (((Grid)sender).BindingContext is Contactinfo item)
        {
            ContactInfoCommand?.Execute(item);
        }
    }

    private void AnjTextTapped(object sender, EventArgs e)
    {
        // Unlike the other handlers, this passes the regulator notice URL taken from FooterData,
        // not the tapped element's context.
        AnjTextCommand?.Execute(FooterData.regulatorNotice.url);  
    }
}
