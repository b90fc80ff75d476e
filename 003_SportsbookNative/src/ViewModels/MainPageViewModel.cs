/*
 * Drives the main page's bottom navigation bar. It builds the bar items from MainConfig, chooses
 * between an item's own content view and the sportsbook area, and passes each accepted selection,
 * with an optional path, to ReferenceMessenger.SendSportsBookNavigateToPage. Taps come in through
 * NavBarItemCommand. The rest of the app sends NavBarItemClick, ChangeNavBarItem and
 * NavBarItemCount messages, which the constructor registers for before LoadNavBarItems runs. Taps
 * and NavBarItemClick messages both end in NavBarItemClick, which shares LastTap, LastNavItem and
 * IsSendedFromOutside with the message handlers.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Sportsbook.Native.Resources.CustomObjects;
using Sportsbook.Native.Resources.Controls;
using Sportsbook.Native.Resources.Classes;
using Sportsbook.Native.Resources.Configs;
using Sportsbook.Native.Resources.Helpers;
using Sportsbook.Native.ThemeResources;
using Sportsbook.Native.Views;
using Sportsbook.Native.Platforms.Android;
using Newtonsoft.Json;

namespace Sportsbook.Native.ViewModels
{
    public class MainPageViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Starts long past, so the first item's click at construction is accepted.
        /// </summary>
        private DateTime LastTap = DateTime.MinValue;
        /// <summary>
        /// Set by the NavBarItemClick message handler and cleared at the end of NavBarItemClick and
        /// of the handler, so it only covers the one click that message causes.
        /// </summary>
        private bool IsSendedFromOutside;
        private View _currentView;
        private bool _sportsBookIsVisible;
        private ObservableCollection<NavBarItem> _navBarItems;
        /// <summary>
        /// Type of the item shown now. It is null until the first accepted click, so the initial
        /// selection passes the repeat check in NavBarItemClick; the ChangeNavBarItem handler also
        /// sets it.
        /// </summary>
        private NavBarItemTypeEnum? LastNavItem;
        #endregion

        #region Constructor
        public MainPageViewModel()
        {
            try
            {
                // Labels are read again on each CurrentLanguage change; other setting names are
                // ignored here.
                Settings.OnSettingsChanged += (name) =>
                {
                    if (name == "CurrentLanguage")
                    {
                        UpdateLabels();
                    }
                };

                WeakReferenceMessenger.Default.Register<ReferenceMessenger.NavBarItemClick>(this, (recipient, message) =>
                {
                    IsSendedFromOutside = true;
                    // An item type that is not in the bar is ignored. The flag is cleared after
                    // the click in every case, also when the click was dropped.
                    var navItem = NavBarItems.FirstOrDefault(s => s.ItemType == message.Value.ItemType);
                    
                    if (navItem != null)
                    {
                        NavBarItemClick(navItem, message.Value.NavigateTo);
                    }
                    IsSendedFromOutside = false;
                });

                // Moves only the highlight and LastNavItem: unlike NavBarItemClick it switches no
                // view and sends no navigation. A type that is not in the bar still becomes
                // LastNavItem, and every item is left unselected.
                WeakReferenceMessenger.Default.Register<ReferenceMessenger.ChangeNavBarItem>(this, (recipient, message) =>
                {
                    var navItem = NavBarItems.FirstOrDefault(s => s.ItemType == message.Value);

                    // ToList forces the lazy Select to run. The setter inside it is the whole
                    // point of this statement, so without ToList no item would be cleared.
                    NavBarItems.Select(s => s.IsSelected = false).ToList();
                    if (navItem != null)
                    {
                        LastNavItem = navItem.ItemType;
                        navItem.IsSelected = true;
                    }
                    else
                    {
                        LastNavItem = message.Value;
                    }
                });

                // A count for an item type that is not in the bar is dropped by UpdateCount.
                WeakReferenceMessenger.Default.Register<ReferenceMessenger.NavBarItemCount>(this, (recipient, message) =>
                {
                    UpdateCount(message.Value.ItemType, message.Value.Count);
                });

                // The sportsbook area is shown until the first click picks the view.
                SportsBookIsVisible = true;
                LoadNavBarItems();
            }
            catch (System.Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        #endregion

        #region Public Properties

        public View CurrentView
        {
            get
            {
                return _currentView;
            }
            set
            {
                _currentView = value;
                OnPropertyChanged();
            }
        }

        public bool SportsBookIsVisible
        {
            get
            {
                return _sportsBookIsVisible;
            }
            set
            {
                _sportsBookIsVisible = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<NavBarItem> NavBarItems
        {
            get
            {
                return _navBarItems;
            }
            set
            {
                _navBarItems = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A new Command is built on each read; it passes the bound item on with an empty path.
        /// </summary>
        public Command NavBarItemCommand
        {
            get
            {
                return new Command(item =>
                {
                    NavBarItemClick(item);
                });
            }
        }

        #endregion

        #region Methods
        private void NavBarItemClick(object item, string navigateTo = "")
        {
            try
            {
                // Debounce: a click within 500 ms of the last accepted one is dropped, and LastTap
                // moves only for accepted clicks. For clicks at 0, 300 and 600 ms, 300 − 0 ≤ 500
                // drops the second and 600 − 0 > 500 accepts the third; a click at exactly 500 is
                // dropped too.
                if((DateTime.Now - LastTap) <= TimeSpan.FromMilliseconds(500)) return;
                LastTap = DateTime.Now;
                if (item is NavBarItem newItem)
                {
                    // Selecting the item already shown stops here, before any navigation with a
                    // new path, even though LastTap has already moved.
                    if (LastNavItem.HasValue && LastNavItem == newItem.ItemType) return;
                    LastNavItem = newItem.ItemType;
                    NavBarItems.Select(s => s.IsSelected = false).ToList();
                    // AuthorizationFrom is reset only for the player's own tap on Profile while
                    // not logged in; clicks that come from a message leave it unchanged.
                    if (!IsSendedFromOutside && newItem.ItemType == NavBarItemTypeEnum.Profile && !SystemResources.Resources.IsAuthorized)
                    {
                        SystemResources.Resources.AuthorizationFrom = AuthorizationFromEnum.Normal;
                    }
                    newItem.IsSelected = true;
                    // An item with a content view type shows its own view and hides the sportsbook
                    // area; any other item shows the sportsbook area.
                    if (newItem.ContentViewType != null)
                    {
                        // The Menu item's view is cast to MoreView and scrolled to the top without
                        // animation, so it opens at its start; the returned task is not awaited.
                        if (newItem.ItemType == NavBarItemTypeEnum.Menu)
                        {
                            ((MoreView)newItem.ContentView).scrollViewControl.ScrollToAsync(0, 0, false);
                        }
                        CurrentView = newItem.ContentView;
                        SportsBookIsVisible = false;
                    }
                    else
                    {
                        SportsBookIsVisible = true;
                    }
                    // Sent for both kinds of item, with the path from a NavBarItemClick message or
                    // an empty string for a tap.
                    ReferenceMessenger.SendSportsBookNavigateToPage(newItem.ItemType, navigateTo);
                }
                IsSendedFromOutside = false;
            }
            catch (System.Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private void LoadNavBarItems()
        {
            try
            {
                // Builds the bar once; a set NavBarItems means the work is already done.
                if (NavBarItems != null) return;
                foreach (NavBarItem item in MainConfig.NavBarItems)
                {
                    // Each item gets an equal share of the device width, e.g. 400 / 5 items = 80.
                    // With no items the loop body never runs, so the count is never used as a
                    // divisor.
                    item.ItemWidth = SystemResources.Resources.DeviceWidth / MainConfig.NavBarItems.Count;
                    // Only the first config item is marked selected here.
                    if (item == MainConfig.NavBarItems.First())
                    {
                        item.IsSelected = true;
                    }
                }
                // The bar holds the MainConfig collection object itself, so changes to its items
                // also show in the config list.
                NavBarItems = MainConfig.NavBarItems;

                foreach (var item in NavBarItems)
                {
                    if (item.ContentView == null && item.ContentViewType != null)
                    {
                        // Each view is created once, through the type's public parameterless
                        // constructor; a type that is not a View leaves ContentView null.
                        item.ContentView = Activator.CreateInstance(item.ContentViewType) as View;
                    }
                }

                var selectedItem = NavBarItems.FirstOrDefault(s => s.IsSelected);
                // Runs the first click for the selected item. LastTap is still DateTime.MinValue,
                // so the debounce passes, and the matching view or the sportsbook area is shown.
                NavBarItemCommand?.Execute(selectedItem);
                UpdateLabels();
            }
            catch (System.Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private void UpdateLabels()
        {
            try
            {
                foreach (NavBarItem item in NavBarItems)
                {
                    // Each label is looked up by its TextKey in the language current at call time.
                    item.Text = LanguageHelper.GetString(item.TextKey);
                }
            }
            catch (System.Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private void UpdateCount(NavBarItemTypeEnum itemType,
                                 int count)
        {
            try
            {
                var item = NavBarItems.FirstOrDefault(s => s.ItemType == itemType);
                if (item != null)
                {
                    item.Count = count;
                }
            }
            catch (System.Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion
    }
}
