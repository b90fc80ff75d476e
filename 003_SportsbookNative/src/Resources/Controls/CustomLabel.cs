/*
 * A label that switches its text color as its IsSelected bindable property changes. A
 * PropertyChanged handler attached in the constructor watches IsSelected. On true, it stores the
 * current TextColor in NormalColor and applies SelectedTextColor when one is set. On false, it
 * puts NormalColor back.
 */
using System;

namespace Sportsbook.Native.Resources.Controls
{
    public class CustomLabel : Label
    {
        public CustomLabel()
        {
            try
            {
                this.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(IsSelected))
                    {
                        if (this.IsSelected)
                        {
                            // The color is saved before it is overwritten so that deselection can
                            // restore it. A TextColor assigned while selected is lost on
                            // deselection, because NormalColor still holds the color from
                            // selection time.
                            NormalColor = TextColor;
                            if (SelectedTextColor != null)
                            {
                                TextColor = SelectedTextColor;
                            }
                        }
                        else
                        {
                            TextColor = NormalColor;
                        }
                    }
                };
            }
            catch (Exception ex)
            {
                Classes.SystemResources.LogError(ex);
            }
        }
        #region bindable properties

        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
            nameof(IsSelected),
            typeof(bool),
            typeof(CustomLabel));

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public static readonly BindableProperty SelectedTextColorProperty = BindableProperty.Create(
            nameof(SelectedTextColor),
            typeof(Color),
            typeof(CustomLabel));

        public Color SelectedTextColor
        {
            get => (Color)GetValue(SelectedTextColorProperty);
            set => SetValue(SelectedTextColorProperty, value);
        }

        #endregion

        /// <summary>
        /// Holds the TextColor captured at the most recent selection and is written only by the
        /// IsSelected handler.
        /// </summary>
        Color NormalColor;
    }
}
