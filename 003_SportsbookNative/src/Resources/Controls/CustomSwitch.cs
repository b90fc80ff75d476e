/*
 * Wraps Switch so a view model can bind a two-way IsChecked flag and receive a command whenever
 * the user flips the switch. A change pushed into IsChecked is copied into IsToggled with the
 * Toggled handler detached, so such changes do not run ClickedCommand. A user toggle goes the
 * other way, writing IsChecked from IsToggled and then executing ClickedCommand with
 * CommandParameter.
 */
namespace Sportsbook.Native.Resources.Controls
{
    public class CustomSwitch : Switch
    {
        public static readonly BindableProperty ClickedCommandProperty =
            BindableProperty.Create(nameof(ClickedCommand), typeof(Command), typeof(CustomSwitch), null, BindingMode.OneWay);
        public Command ClickedCommand
        {
            get { return (Command)GetValue(ClickedCommandProperty); }
            set { SetValue(ClickedCommandProperty, value); }
        }

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(CustomSwitch), null, BindingMode.OneWay);
        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// TwoWay by default, so a user toggle written back in OnToggled flows to the bound source.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CustomSwitch), defaultValue: false, defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnIsCheckedChanged);

        public bool IsChecked
        {
            // The getter reads the base IsToggled value rather than IsCheckedProperty, so it
            // reflects the switch's visible state.
            get { return (bool)GetValue(Switch.IsToggledProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        static void OnIsCheckedChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            ((CustomSwitch)bindable).OnIsCheckedChanged(oldvalue, newvalue);
        }

        protected virtual void OnIsCheckedChanged(object oldValue, object newValue)
        {
            // Detaching first keeps the IsToggled assignment from re-entering OnToggled and firing
            // ClickedCommand; the null-forgiving operator only silences a nullability warning.
            Toggled -= OnToggled!;
            IsToggled = (bool)newValue;
            Toggled += OnToggled;
        }

        void OnToggled(object sender, ToggledEventArgs e)
        {
            // This raises OnIsCheckedChanged, but that assigns IsToggled the value it already
            // holds, so no second Toggled event follows.
            IsChecked = IsToggled;

            if (ClickedCommand is not null)
                ClickedCommand.Execute(CommandParameter);
        }

        public CustomSwitch()
        {
            // Subscribing here means user taps run the command from the start; OnIsCheckedChanged
            // later removes and re-adds this same handler.
            Toggled += OnToggled;
        }
    }
}
