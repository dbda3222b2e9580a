using System.Collections.Generic;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.BottomTabViewModels.Bookmark;
using Drive.Client.ViewModels.BottomTabViewModels.Calculator;
using Drive.Client.ViewModels.BottomTabViewModels.Home;
using Drive.Client.ViewModels.BottomTabViewModels.PostBuilder;
using Drive.Client.ViewModels.BottomTabViewModels.Profile;
using Drive.Client.ViewModels.BottomTabViewModels.Search;

namespace Drive.Client.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        private int _selectedTabIndex;

        public List<TabbedViewModelBase> BottomTabs { get; } = new List<TabbedViewModelBase>
        {
            new HomeViewModel(),
            new SearchViewModel(),
            new PostBuilderViewModel(),
            new CalculatorViewModel(),
            new BookmarkViewModel(),
            new ProfileViewModel(),
        };

        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set => SetProperty(ref _selectedTabIndex, value);
        }
    }
}
