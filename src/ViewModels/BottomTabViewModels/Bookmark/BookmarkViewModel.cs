/*
 * View model of the bookmarks tab: a localized header, one inner SavedViewModel tab, and the index
 * of the inner tab in view.
 */
using System.Collections.Generic;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.BottomTabViewModels.Home;

namespace Drive.Client.ViewModels.BottomTabViewModels.Bookmark
{
    public class BookmarkViewModel : TabbedViewModelBase
    {
        private int _selectedTabIndex;

        public BookmarkViewModel()
        {
            TabHeader = ResourceLoader["Bookmarks"];
        }

        /// <summary>
        /// Built once with the view model, and SelectedTabIndex indexes into this list.
        /// </summary>
        public List<TabbedViewModelBase> SearchTabs { get; } = new List<TabbedViewModelBase> { new SavedViewModel() };

        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set => SetProperty(ref _selectedTabIndex, value);
        }
    }
}
