/*
 * Base for bindable objects whose setters raise a property-change notification only when the
 * stored value actually changes.
 */
using System.Runtime.CompilerServices;

namespace Sportsbook.Native.Resources.Classes;
public class ObservableObject : Microsoft.Maui.Controls.BindableObject
{
    protected bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName] string propertyName = "",
            Action? onChanged = null)
    {
        // On an equal value it returns false and skips both the callback and the notification.
        if (EqualityComparer<T>.Default.Equals(backingStore, value))
        {
            return false;
        }

        backingStore = value;
        // The callback runs before OnPropertyChanged, so listeners reacting to the notification
        // already see its side effects.
        onChanged?.Invoke();
        OnPropertyChanged(propertyName);

        return true;
    }
}
