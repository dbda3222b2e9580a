/*
 * Hosts the two search sub-tabs, by person and by Polish number, and keeps the index of the chosen
 * one.
 */
using System.Collections.Generic;
using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.BottomTabViewModels.Search
{
    public class SearchViewModel : TabbedViewModelBase
    {
        private int _selectedTabIndex;

        public SearchViewModel()
        {
            TabHeader = ResourceLoader["Search"];
        }

        /// <summary>
        /// SelectedTabIndex indexes this list: 0 is by person and 1 is by number.
        /// </summary>
        public List<TabbedViewModelBase> SearchTabs { get; } = new List<TabbedViewModelBase> { new SearchByPersonViewModel(), new SearchByPolandCarIdViewModel() };

        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set => SetProperty(ref _selectedTabIndex, value);
        }
    }
}
