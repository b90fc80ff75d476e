/*
 * A grid-based list row that styles itself from its bound item's position in a list and runs a
 * bindable command when tapped. Whenever the binding context changes to a SelectableBaseObject,
 * its ItemPosition sets the row's corner radius and whether it shows a bottom divider. Any other
 * context leaves the current values in place. The tap handler passes CommandParameter to Command.
 */
using Sportsbook.Native.Resources.Classes;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Sportsbook.Native.Resources.CustomObjects;
using System.Runtime.CompilerServices;

namespace Sportsbook.Native.Resources.Controls;

public partial class CustomSelectableListItem : Grid
{
   
    /// <summary>
    /// Defaults to square corners. Two-way binding lets the radius chosen from the item's position
    /// flow back to a bound source.
    /// </summary>
    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(CustomSelectableListItem), new CornerRadius(0), BindingMode.TwoWay);
    /// <summary>
    /// Defaults to true, so a row shows its divider unless its position says otherwise.
    /// </summary>
    public static readonly BindableProperty HasBottomLineProperty = BindableProperty.Create(nameof(HasBottomLine), typeof(bool), typeof(CustomSelectableListItem), true, BindingMode.TwoWay);
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(CustomSelectableListItem));
    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(CustomSelectableListItem));

    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public bool HasBottomLine
    {
        get => (bool)GetValue(HasBottomLineProperty);
        set => SetValue(HasBottomLineProperty, value);
    }

    public Command Command
    {
        get => (Command)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public CustomSelectableListItem()
    {
        InitializeComponent();

        try
        {            
            // Runs on every context change, so a reused row is restyled for its new item rather
            // than keeping its old shape.
            this.BindingContextChanged += (sender, e) => {
                if (this.BindingContext is SelectableBaseObject sel)
                {
                    // With CornerRadius(top-left, top-right, bottom-left, bottom-right), First
                    // rounds only its top two corners and Last only its bottom two, so stacked
                    // rows read as one rounded block. Last and Single drop the divider since
                    // nothing follows them. A position not listed keeps the previous values.
                    switch (sel.ItemPosition)
                    {
                        case CustomItemPositionEnum.First:
                            CornerRadius = new CornerRadius(10, 10, 0, 0);
                            HasBottomLine = true;
                            break;
                        case CustomItemPositionEnum.Middle:
                            CornerRadius = new CornerRadius(0);
                            HasBottomLine = true;
                            break;
                        case CustomItemPositionEnum.Last:
                            CornerRadius = new CornerRadius(0, 0, 10, 10);
                            HasBottomLine = false;
                            break;
                        case CustomItemPositionEnum.Single:
                            CornerRadius = new CornerRadius(10);
                            HasBottomLine = false;
                            break;
                    }
                }
            };
        }
        catch(Exception ex)
        {
            SystemResources.LogError(ex);
        }     
    }

    private void OnItemTapped(object sender, EventArgs e)
    {
        // When Command is null, a tap does nothing. CanExecute is not checked before Execute is
        // called.
        Command?.Execute(CommandParameter);
    }

}
