/*
 * Backs a toggle row control with bindable properties for its text, description, checked state,
 * command and layout. ItemPosition drives the look: when it changes, a callback rewrites
 * CornerRadius and HasBottomLine so that rows stacked in a group get rounded outer corners and
 * divider lines only between rows. Those two properties can still be set on their own, but a later
 * ItemPosition change overwrites them.
 */
namespace Sportsbook.Native.Resources.Controls;

using Sportsbook.Native.Resources.CustomObjects;

public partial class CustomToggledItem
{
    public static readonly BindableProperty TextProperty = BindableProperty.Create(
        nameof(Text), typeof(string), typeof(CustomToggledItem));

    public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(
        nameof(Description), typeof(string), typeof(CustomToggledItem));

    /// <summary>
    /// Defaults to true, which matches the Middle look, because the ItemPosition callback does not
    /// run for an item that keeps its default position.
    /// </summary>
    public static readonly BindableProperty HasBottomLineProperty = BindableProperty.Create(
        nameof(HasBottomLine), typeof(bool), typeof(CustomToggledItem), true);

    /// <summary>
    /// Defaults to square corners, the Middle look, for the same reason as HasBottomLine.
    /// </summary>
    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
        nameof(CornerRadius), typeof(CornerRadius), typeof(CustomToggledItem), new CornerRadius(0));

    /// <summary>
    /// Middle is the default, so OnItemPositionChanged runs only once a different value is set;
    /// setting Middle back after First, for example, restores square corners and the bottom line.
    /// </summary>
    public static readonly BindableProperty ItemPositionProperty = BindableProperty.Create(
        nameof(ItemPosition), typeof(CustomItemPositionEnum), typeof(CustomToggledItem), CustomItemPositionEnum.Middle, BindingMode.TwoWay, propertyChanged: OnItemPositionChanged);

    public static readonly BindableProperty IsBoldProperty = BindableProperty.Create(
        nameof(IsBold), typeof(bool), typeof(CustomToggledItem));

    /// <summary>
    /// TwoWay, so a value written to IsChecked on this control is pushed back to the bound source.
    /// </summary>
    public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
        nameof(IsChecked), typeof(bool), typeof(CustomToggledItem), false, BindingMode.TwoWay);

    /// <summary>
    /// Typed as the concrete Command class, so a binding must supply a Command and not just any
    /// ICommand.
    /// </summary>
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(
        nameof(Command), typeof(Command), typeof(CustomToggledItem));

    /// <summary>
    /// Defaults to 16 units of right margin and none on the other sides.
    /// </summary>
    public static readonly BindableProperty ToggleMarginProperty = BindableProperty.Create(
        nameof(ToggleMargin), typeof(Thickness), typeof(CustomToggledItem), new Thickness(0, 0, 16, 0), BindingMode.TwoWay);

    public CustomToggledItem()
    {
        this.InitializeComponent();
    }

    public string Text
    {
        get => (string)this.GetValue(TextProperty);
        set => this.SetValue(TextProperty, value);
    }

    public string Description
    {
        get => (string)this.GetValue(DescriptionProperty);
        set => this.SetValue(DescriptionProperty, value);
    }

    public bool HasBottomLine
    {
        get => (bool)this.GetValue(HasBottomLineProperty);
        set => this.SetValue(HasBottomLineProperty, value);
    }

    public CornerRadius CornerRadius
    {
        get => (CornerRadius)this.GetValue(CornerRadiusProperty);
        set => this.SetValue(CornerRadiusProperty, value);
    }

    public CustomItemPositionEnum ItemPosition
    {
        get => (CustomItemPositionEnum)this.GetValue(ItemPositionProperty);
        set => this.SetValue(ItemPositionProperty, value);
    }

    /// <summary>
    /// Routes the static property callback to the instance, so subclasses can override the
    /// reaction.
    /// </summary>
    private static void OnItemPositionChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        ((CustomToggledItem)bindable).OnItemPositionChanged(oldvalue, newvalue);
    }

    /// <summary>
    /// MAUI CornerRadius takes top-left, top-right, bottom-left, bottom-right, so First rounds only
    /// the top two corners, Last only the bottom two and Single all four. A value outside the four
    /// cases leaves both properties as they were.
    /// </summary>
    protected virtual void OnItemPositionChanged(object oldValue, object newValue)
    {
        switch ((CustomItemPositionEnum)newValue)
        {
            case CustomItemPositionEnum.First:
                this.CornerRadius = new CornerRadius(10, 10, 0, 0);
                this.HasBottomLine = true;
                break;

            case CustomItemPositionEnum.Middle:
                this.CornerRadius = new CornerRadius(0);
                this.HasBottomLine = true;
                break;

            case CustomItemPositionEnum.Last:
                this.CornerRadius = new CornerRadius(0, 0, 10, 10);
                this.HasBottomLine = false;
                break;

            case CustomItemPositionEnum.Single:
                this.CornerRadius = new CornerRadius(10);
                this.HasBottomLine = false;
                break;
        }
    }

    public bool IsBold
    {
        get => (bool)this.GetValue(IsBoldProperty);
        set => this.SetValue(IsBoldProperty, value);
    }

    public bool IsChecked
    {
        get => (bool)this.GetValue(IsCheckedProperty);
        set => this.SetValue(IsCheckedProperty, value);
    }

    public Command Command
    {
        get => (Command)this.GetValue(CommandProperty);
        set => this.SetValue(CommandProperty, value);
    }

    public Thickness ToggleMargin
    {
        get => (Thickness)this.GetValue(ToggleMarginProperty);
        set => this.SetValue(ToggleMarginProperty, value);
    }
}
