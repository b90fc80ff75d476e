/*
 * A grid-based menu row that runs a bound command when tapped, and rounds its corners and shows or
 * hides a bottom separator according to where it sits among its visible sibling rows. When the
 * row's parent changes, or its IsVisible changes, it scans the parent's visible children and gives
 * each row an ItemPosition. The ItemPosition change callback then sets CornerRadius and
 * HasBottomLine from that position. Positions are assigned only when every visible child is
 * exactly this row type; otherwise the rows keep their current look.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Maui;
using Microsoft.Maui.Controls;

using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.CustomObjects;

namespace Sportsbook.Native.Resources.Controls;

public partial class CustomMenuArrowItem : Grid
{
    #region BINDABLE PROPERTIES

    public static readonly BindableProperty IconProperty =
        BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(CustomMenuArrowItem), null,
            BindingMode.TwoWay);

    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(CustomMenuArrowItem), null,
            BindingMode.TwoWay);

    public static readonly BindableProperty SelectedTextProperty =
        BindableProperty.Create(nameof(SelectedText), typeof(string), typeof(CustomMenuArrowItem), null,
            BindingMode.TwoWay);

    public static readonly BindableProperty HasBottomLineProperty =
        BindableProperty.Create(nameof(HasBottomLine), typeof(bool), typeof(CustomMenuArrowItem), true,
            BindingMode.TwoWay);

    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(CustomMenuArrowItem),
            new CornerRadius(0), BindingMode.TwoWay);

    public static readonly BindableProperty IsSelectableProperty =
        BindableProperty.Create(nameof(IsSelectable), typeof(bool), typeof(CustomMenuArrowItem), true,
            BindingMode.TwoWay);

    /// <summary>
    /// The change callback runs only when the value actually changes, so a row left at the default
    /// Middle never runs it. That row keeps CornerRadius 0 and HasBottomLine true, which are the
    /// same values the Middle case would set.
    /// </summary>
    public static readonly BindableProperty ItemPositionProperty =
        BindableProperty.Create(nameof(ItemPosition), typeof(CustomItemPositionEnum), typeof(CustomMenuArrowItem),
            CustomItemPositionEnum.Middle, BindingMode.OneWay, null, OnItemPositionChanged);

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(Command), typeof(CustomMenuArrowItem), null,
            BindingMode.OneWay);

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(CustomMenuArrowItem), null,
            BindingMode.OneWay);

    public static readonly BindableProperty ClickableProperty =
        BindableProperty.Create(nameof(Clickable), typeof(bool), typeof(CustomMenuArrowItem),
            true, BindingMode.TwoWay);
    #endregion

    #region PUBLIC PROPERTIES

    /// <summary>
    /// Specify the item icon
    /// </summary>
    public ImageSource Icon
    {
        get => (ImageSource)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    /// <summary>
    /// Item text
    /// </summary>
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    /// <summary>
    /// Item seleted text
    /// </summary>
    public string SelectedText
    {
        get => (string)GetValue(SelectedTextProperty);
        set => SetValue(SelectedTextProperty, value);
    }

    /// <summary>
    /// Item show or hide the bottom line
    /// </summary>
    public bool HasBottomLine
    {
        get => (bool)GetValue(HasBottomLineProperty);
        set => SetValue(HasBottomLineProperty, value);
    }

    /// <summary>
    /// Item corner Radius
    /// </summary>
    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    /// <summary>
    /// Item is Selectable or not
    /// </summary>
    public bool IsSelectable
    {
        get => (bool)GetValue(IsSelectableProperty);
        set => SetValue(IsSelectableProperty, value);
    }

    /// <summary>
    /// Item position in the list
    /// </summary>
    public CustomItemPositionEnum ItemPosition
    {
        get => (CustomItemPositionEnum)GetValue(ItemPositionProperty);
        set => SetValue(ItemPositionProperty, value);
    }

    /// <summary>
    /// Static entry point required by BindableProperty; it casts the bindable and forwards to the
    /// virtual instance method so derived rows can override the mapping.
    /// </summary>
    private static void OnItemPositionChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        var view = (CustomMenuArrowItem)bindable;
        view.OnItemPositionChanged(oldvalue, newvalue);
    }

    /// <summary>
    /// Maps a position to its look. CornerRadius takes top-left, top-right, bottom-left and
    /// bottom-right, so First rounds only the top corners by 10 and Last only the bottom ones. Last
    /// and Single drop the separator because no row sits below them. A value outside the four cases
    /// changes nothing. Values set here overwrite any CornerRadius or HasBottomLine assigned
    /// directly.
    /// </summary>
    protected virtual void OnItemPositionChanged(object oldValue, object newValue)
    {
        switch ((CustomItemPositionEnum)newValue)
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

    /// <summary>
    /// item tap command
    /// </summary>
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

    /// <summary>
    /// item clickability, if true, item can trigger the Command event,
    /// with's value will pass the command in CommandParameter, default is true
    /// </summary>
    public bool Clickable
    {
        get => (bool)GetValue(ClickableProperty);
        set => SetValue(ClickableProperty, value);
    }

    #endregion

    #region CONSTRUCTORS

    public CustomMenuArrowItem()
    {
        InitializeComponent();
        // The rows' corners follow which siblings are shown: worked out again when this row joins
        // its container and whenever it is shown or hidden.
        ParentChanged += (s, e) => UpdatePositions();
        PropertyChanged += (s, e) => { if (e.PropertyName == nameof(IsVisible)) UpdatePositions(); };
    }

    #endregion

    #region EVENTS

    /// <summary>
    /// Executes Command with CommandParameter only while Clickable is true; a null Command is
    /// skipped. IsSelectable is not consulted here.
    /// </summary>
    void OnItemTapped(object sender, EventArgs e)
    {
        if (this.Clickable)
        {
            Command?.Execute(CommandParameter);
        }
        
    }


    #endregion

    #region PRIVATE METHODS

    /// <summary>
    /// Any row's call recomputes positions for all visible siblings, not just itself, so whichever
    /// row fires last leaves a consistent set. Example: visible rows A, B, C become First, Middle,
    /// Last. Hiding B gives A First and C Last. Hiding C as well leaves A as Single.
    /// </summary>
    void UpdatePositions()
    {
        try
        {
            // Only a StackLayout parent is handled. A null parent, as after removal, or any other
            // container leaves the positions untouched.
            if (Parent is StackLayout stack)
            {
                if (stack.Children?.Count > 0)
                {
                    // Filtering on Visibility keeps hidden rows from taking the First or Last
                    // slot, so the rounded corners land on the rows actually shown.
                    List<IView> activeViews = stack.Children.Where(s => s.Visibility == Visibility.Visible).ToList();

                    // The check is an exact type match, so a visible subclass of this row, or any
                    // other visible view such as a label, stops the whole pass.
                    if (activeViews.Any(s => s.GetType() != typeof(CustomMenuArrowItem)))
                    {
                        return;
                    }

                    foreach (var view in activeViews)
                    {
                        if (view is CustomMenuArrowItem customMenuArrowItem)
                        {
                            // The count is checked first so that a lone row becomes Single rather
                            // than matching First. First and Last compare by reference against the
                            // filtered list.
                            if (activeViews.Count == 1)
                            {
                                customMenuArrowItem.ItemPosition = CustomItemPositionEnum.Single;
                            }
                            else if (customMenuArrowItem == activeViews.First())
                            {
                                customMenuArrowItem.ItemPosition = CustomItemPositionEnum.First;
                            }
                            else if (customMenuArrowItem == activeViews.Last())
                            {
                                customMenuArrowItem.ItemPosition = CustomItemPositionEnum.Last;
                            }
                            else
                            {
                                customMenuArrowItem.ItemPosition = CustomItemPositionEnum.Middle;
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged and swallowed, so a failure while recomputing positions does
            // not escape the parent or visibility event handler.
            SystemResources.LogError(ex);
        }
    }
    #endregion
    
}
