/*
 * Observable model for one bottom navigation bar entry: each setter stores its value and raises a
 * change notification through OnPropertyChanged so bound views refresh. Besides plain display data
 * such as icons, text, colors, count, width, url and content view, it derives two read-only
 * values. ContentViewType is resolved from a type name string, and ShowTopRightIndicator is
 * computed from the indicator color, the selection state and the show-on-selected flag. Setters
 * that feed ShowTopRightIndicator also announce it, because it has no setter of its own to do so.
 */
using Microsoft.Maui.Graphics;
using Sportsbook.Native.Resources.Classes;

namespace Sportsbook.Native.Resources.Controls;

public class NavBarItem : ObservableObject
{
    private NavBarItemTypeEnum _itemType;
    public NavBarItemTypeEnum ItemType
    {
        get => _itemType;
        set
        {
            _itemType = value;
            OnPropertyChanged(nameof(ItemType));
        }
    }

    private ImageSource _icon;
    public ImageSource Icon
    {
        get => _icon;
        set
        {
            _icon = value;
            OnPropertyChanged(nameof(Icon));
        }
    }

    private ImageSource _selectedIcon;
    public ImageSource SelectedIcon
    {
        get => _selectedIcon;
        set
        {
            _selectedIcon = value;
            OnPropertyChanged(nameof(SelectedIcon));
        }
    }

    /// <summary>
    /// CurrentIcon is independent of Icon and SelectedIcon; nothing here switches it when
    /// IsSelected changes.
    /// </summary>
    private ImageSource _currentIcon;
    public ImageSource CurrentIcon
    {
        get => _currentIcon;
        set
        {
            _currentIcon = value;
            OnPropertyChanged(nameof(CurrentIcon));
        }
    }

    private string _textKey;
    public string TextKey
    {
        get => _textKey;
        set
        {
            _textKey= value;
            OnPropertyChanged(nameof(TextKey));
        }
    }

    private string _text;
    public string Text
    {
        get => _text;
        set
        {
            _text = value;
            OnPropertyChanged(nameof(Text));
        }
    }

    private bool _isSelected;
    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            _isSelected = value;
            OnPropertyChanged(nameof(IsSelected));
            // ShowTopRightIndicator depends on selection, so it is re-announced here; without
            // this, a bound indicator would keep its old visibility.
            OnPropertyChanged(nameof(ShowTopRightIndicator));
        }
    }

    private double _itemWidth;
    public double ItemWidth
    {
        get => _itemWidth;
        set
        {
            _itemWidth = value;
            OnPropertyChanged(nameof(ItemWidth));
        }
    }

    private View _contentView;
    public View ContentView
    {
        get => _contentView;
        set
        {
            _contentView = value;
            OnPropertyChanged(nameof(ContentView));
        }
    }

    /// <summary>
    /// Resolved on every read through Type.GetType, which returns null when the name does not match
    /// a loadable type; an empty or null source also gives null. Setting ContentViewTypeSource does
    /// not announce this property.
    /// </summary>
    public Type ContentViewType => !string.IsNullOrEmpty(ContentViewTypeSource) ? Type.GetType(ContentViewTypeSource) : null;

    private string _contentViewTypeSource;
    public string ContentViewTypeSource
    {
        get => _contentViewTypeSource;
        set
        {
            _contentViewTypeSource = value;
            OnPropertyChanged(nameof(ContentViewTypeSource));
        }
    }

    private Color _textColor;
    public Color TextColor
    {
        get => _textColor;
        set
        {
            _textColor = value;
            OnPropertyChanged(nameof(TextColor));
        }
    }    

    private Color _selectedTextColor;
    public Color SelectedTextColor
    {
        get => _selectedTextColor;
        set
        {
            _selectedTextColor = value;
            OnPropertyChanged(nameof(SelectedTextColor));
        }
    }

    private int _count;
    public int Count
    {
        get => _count;
        set
        {
            _count = value;
            OnPropertyChanged(nameof(Count));
        }
    }

    private string _url;
    public string Url
    {
        get => _url;
        set
        {
            _url = value;
            OnPropertyChanged(nameof(Url));
        }
    }

    private string _topRightIndicatorColor;
    public string TopRightIndicatorColor
    {
        get => _topRightIndicatorColor;
        set
        {
            _topRightIndicatorColor = value;
            OnPropertyChanged(nameof(TopRightIndicatorColor));
            // Re-announces the derived flag, because setting or clearing the color decides whether
            // the indicator can show at all.
            OnPropertyChanged(nameof(ShowTopRightIndicator));
        }
    }

    private bool _topRightIndicatorShowOnSelected;
    public bool TopRightIndicatorShowOnSelected
    {
        get => _topRightIndicatorShowOnSelected;
        set
        {
            _topRightIndicatorShowOnSelected = value;
            OnPropertyChanged(nameof(TopRightIndicatorShowOnSelected));
            OnPropertyChanged(nameof(ShowTopRightIndicator));
        }
    }

    public bool ShowTopRightIndicator
    {
        get
        {
            // The indicator needs a non-empty color, and then shows when the item is unselected or
            // when showing on selection is allowed. For example, a set color with IsSelected true
            // and TopRightIndicatorShowOnSelected false gives false; the same with IsSelected
            // false gives true.
            if (!string.IsNullOrEmpty(TopRightIndicatorColor))
                if (!IsSelected || TopRightIndicatorShowOnSelected)
                    return true;

            return false;
        }
    }
}
