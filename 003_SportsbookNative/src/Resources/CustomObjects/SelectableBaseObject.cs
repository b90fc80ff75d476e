using Sportsbook.Native.Resources.Classes;

namespace Sportsbook.Native.Resources.CustomObjects
{
    /// <summary>
    /// Row model of CustomSelectableListItem: ItemPosition picks its corners and divider, and
    /// IsSelected shows its check mark.
    /// </summary>
    public class SelectableBaseObject : ObservableObject
    {
        private bool _isSelected;

        public CustomItemPositionEnum ItemPosition { get; set; }
        public string Name { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
