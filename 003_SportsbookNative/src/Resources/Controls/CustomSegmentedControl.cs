/*
 * A segmented selector built on a Grid. Setting Items rebuilds the grid with one equal column per
 * item, a rounded background spanning every column, a shared sliding Selector box, optional
 * separators, and each item's label under a transparent button. A tap clears every item's
 * IsSelected flag, sets the tapped one and runs SetSelection. SetSelection recolours the labels,
 * syncs SelectedItem to the first flagged item, hides the separators bordering it and animates the
 * Selector to that column. Changes to Width or SelectedItem also rerun SetSelection, so the
 * Selector's offset follows resizing.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Microsoft.Maui.Controls.Shapes;
using Sportsbook.Native.Resources.Classes;

namespace Sportsbook.Native.Resources.Controls
{
    public class CustomSegmentedControl : Grid
    {
        /// <summary>
        /// Only assigning a new collection raises the "Items" change that rebuilds the grid; adding
        /// to or removing from the current collection is not observed here.
        /// </summary>
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create
      (propertyName: "Items",
        returnType: typeof(ObservableCollection<CustomSegmentedControlItem>),
        declaringType: typeof(CustomSegmentedControl),
        defaultValue: new ObservableCollection<CustomSegmentedControlItem>(),
        defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// TwoWay, so the value that SetSelection writes back flows out to a bound source.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create
        (propertyName: "SelectedItem",
        returnType: typeof(CustomSegmentedControlItem),
        declaringType: typeof(CustomSegmentedControl),
        defaultValue: null,
        defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Created once in the constructor and re-added on every rebuild; its column stays 0, and
        /// TranslationX moves it over the chosen segment.
        /// </summary>
        public BoxView Selector { get; set; }

        public CustomSegmentedControl()
        {
            Selector = new BoxView { CornerRadius = 8, Margin = 2 };
            Selector.SetDynamicResource(BoxView.ColorProperty, "SegmentedControlSelectorBackground");
            PropertyChanged += OnControlPropertyChanged;
        }

        public ObservableCollection<CustomSegmentedControlItem> Items
        {
            get => (ObservableCollection<CustomSegmentedControlItem>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        public CustomSegmentedControlItem SelectedItem
        {
            get => (CustomSegmentedControlItem)GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }
        void OnControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Items")
            {
                CreateControl();
            }
            else if (e.PropertyName == "Width" || e.PropertyName == "SelectedItem")
            {
                SetSelection();
            }
        }
        void CreateControl()
        {
            try
            {
                // A null or empty list returns early and leaves the previous children in place.
                if (Items == null || Items.Count == 0)
                    return;

                Children.Clear();
                int counter = 0;

                BoxView background = new BoxView() { CornerRadius = 8 };
                background.SetDynamicResource(BoxView.ColorProperty, "SegmentedControlBackground");

                background.SetValue(Grid.ColumnProperty, 0);
                background.SetValue(Grid.ColumnSpanProperty, Items.Count);
                this.Children.Add(background);

                Selector.SetValue(Grid.ColumnProperty, 0);
                this.Children.Add(Selector);
                // Separators are inserted at this index, ahead of the Selector in Children, so
                // they draw beneath it. The labels and buttons are added later and draw on top.
                var selectorIndex = Children.IndexOf(Selector);
                this.ColumnDefinitions.Clear();

                foreach (CustomSegmentedControlItem item in Items)
                {
                    // Separators are used only with three or more items and only from the second
                    // item on; with two items the Selector alone divides them.
                    if (counter > 0)
                        if (Items.Count > 2)
                        {
                            item.Separator.SetDynamicResource(BackgroundColorProperty, "SegmentedControlSeparatorColor");
                            item.Separator.SetValue(Grid.ColumnProperty, counter);
                            item.Separator.IsVisible = true;
                            this.Children.Insert(selectorIndex, item.Separator);
                        }

                    // The clear-styled button covers the label to take taps, and its
                    // BindingContext carries the item to OnItemClicked.
                    Button button = new()
                    {
                        Style = Application.Current.Resources["ButtonClear"] as Style,
                        Padding = 0
                    };

                    button.SetValue(Grid.ColumnProperty, counter);

                    button.BindingContext = item;
                    button.Clicked += OnItemClicked;
                    // Default star-sized columns split the width equally, which matches the
                    // itemWidth used in SetSelection.
                    this.ColumnDefinitions.Add(new ColumnDefinition());
                    item.Label.SetValue(Grid.ColumnProperty, counter);

                    this.Children.Add(item.Label);
                    this.Children.Add(button);
                    counter++;
                }
            }
            catch (Exception e)
            {
                Sportsbook.Native.Resources.Classes.SystemResources.LogError(e);
            }
        }

        async void SetSelection()
        {
            try
            {
                foreach (var item in Items)
                    item.Label.SetDynamicResource(Label.TextColorProperty, "SegmentedControlTextColor");

                // The IsSelected flags are the source of truth, and the first flagged item wins.
                // Assigning SelectedItem raises a property change that runs SetSelection again
                // before this call continues.
                var selectedItem = Items.FirstOrDefault(s => s.IsSelected);
                if (selectedItem != SelectedItem)
                    SelectedItem = Items.FirstOrDefault(s => s.IsSelected);

                if (SelectedItem == null)
                    return;

                SelectedItem.Label.SetDynamicResource(Label.TextColorProperty, "SegmentedControlSelectedTextColor");
                var index = Items.IndexOf(SelectedItem);
                // For example, with Width 300, three items and index 2, itemWidth is 100 and the
                // Selector slides to 200.
                var itemWidth = Width / Items.Count;

                if (Items.Count > 2)
                {
                    foreach (var item in Items)
                        item.Separator.IsVisible = true;

                    // The separators of the selected item and of the next item are hidden. With
                    // four items and index 1, the separators of items 1 and 2 are hidden and item
                    // 3's stays visible.
                    if (Items.Count > index)
                    {
                        var sibling = Items[index];
                        sibling.Separator.IsVisible = false;
                    }

                    if (Items.Count > index + 1)
                    {
                        var sibling = Items[index + 1];
                        sibling.Separator.IsVisible = false;
                    }
                }

                // This 300 ms eased slide is awaited inside async void, so the try block here must
                // catch its failures.
                await Selector.TranslateTo(itemWidth * index, 0, 300, Easing.CubicInOut);
            }
            catch (Exception e)
            {
                Sportsbook.Native.Resources.Classes.SystemResources.LogError(e);
            }
        }

        void OnItemClicked(object sender, EventArgs e)
        {
            try
            {
                // Taps are ignored until CreateControl has built the columns.
                if (ColumnDefinitions.Count > 0)
                {
                    Button button = (Button)sender;
                    var item = (CustomSegmentedControlItem)button.BindingContext;
                    // ToList forces the lazy Select to run, which clears every flag before the
                    // tapped item is set.
                    Items.Select(s => s.IsSelected = false).ToList();
                    item.IsSelected = true;
                    SetSelection();
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
