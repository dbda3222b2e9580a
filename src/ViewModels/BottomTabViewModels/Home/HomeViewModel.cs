/*
 * View model of the home tab: a localized header, two inner tabs for posts and saved items, and
 * the index of the one in view.
 */
using System.Collections.Generic;
using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.BottomTabViewModels.Home
{
    public class HomeViewModel : TabbedViewModelBase
    {
        private int _selectedTabIndex;

        public HomeViewModel()
        {
            TabHeader = ResourceLoader["Home"];
        }

        public List<TabbedViewModelBase> PostTabs { get; } = new List<TabbedViewModelBase> { new PostsViewModel(), new SavedViewModel() };

        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set => SetProperty(ref _selectedTabIndex, value);
        }

        /// <summary>
        /// Passes the selection on to the inner tab now shown. SelectedTabIndex must be 0 or 1
        /// here.
        /// </summary>
        public override void OnSelected() => PostTabs[SelectedTabIndex].OnSelected();
    }
}
