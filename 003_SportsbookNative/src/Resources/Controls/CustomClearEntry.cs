/*
 * Entry subclass that lets a binding drive keyboard focus and moves the caret to the end of the
 * text whenever the field gains focus. The FocusEntry property's change callback calls Focus or
 * Unfocus, and the constructor subscribes to Focused for the caret move. The remaining properties
 * are stored values with no behavior in this class.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.ApplicationModel;

namespace Sportsbook.Native.Resources.Controls;

public class CustomClearEntry : Entry
{
    /// <summary>
    /// Two-way binding lets a view model set true to focus the field; the static callback forwards
    /// to the virtual instance handler, which subclasses can override.
    /// </summary>
    public static readonly BindableProperty FocusEntryProperty = BindableProperty.Create(nameof(FocusEntry), typeof(bool), typeof(CustomClearEntry), false, BindingMode.TwoWay, null, OnFocusEntryChanged, null, null);
    public bool FocusEntry
    {
        get => (bool)GetValue(FocusEntryProperty); 
        set => SetValue(FocusEntryProperty, value); 
    }
    private static void OnFocusEntryChanged(BindableObject bindable, object oldvalue, object newvalue) => ((CustomClearEntry)bindable).OnFocusEntryChanged(oldvalue, newvalue);
    protected virtual void OnFocusEntryChanged(object oldValue, object newValue)
    {
        // A null new value is treated as false, so it unfocuses the field.
        if (newValue == null)
            newValue = false;

        if((bool)newValue)
        {
            base.Focus();
        }
        else
        {
            base.Unfocus();
        }
    }
    void CustomClearEntryFocused(object sender, FocusEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Places the caret after the last character: Text "abc" gives position 3, and null
            // text gives 0.
            CursorPosition = Text != null ? Text.Length : 0;
        });
    }


    public CustomClearEntry()
	{
        base.Focused += CustomClearEntryFocused;
    }

    public static readonly BindableProperty HasDoneButtonProperty = BindableProperty.Create(nameof(HasDoneButton), typeof(bool), typeof(CustomClearEntry), true, BindingMode.OneWay);
    public bool HasDoneButton
    {
        get => (bool)GetValue(HasDoneButtonProperty);
        set => SetValue(HasDoneButtonProperty, value);
    }

    public static readonly BindableProperty OneTimeCodeProperty = BindableProperty.Create(nameof(OneTimeCode), typeof(bool), typeof(CustomClearEntry), false, BindingMode.TwoWay, null, null, null, null);
    public bool OneTimeCode
    {
        get => (bool)GetValue(OneTimeCodeProperty);
        set => SetValue(OneTimeCodeProperty, value);
    }

    public static readonly BindableProperty CursorColorProperty = BindableProperty.Create(nameof(CursorColor), typeof(Color), typeof(CustomClearEntry), default(Color), BindingMode.OneWay);
    public Color CursorColor
    {
        get => (Color)GetValue(CursorColorProperty);
        set => SetValue(CursorColorProperty, value);
    }

    /// <summary>
    /// Always returns the fixed string "Done".
    /// </summary>
    public string DoneKey
    {
        get
        {
            return "Done";
        }
    }
}
