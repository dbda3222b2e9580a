using System.Collections.Generic;
using Drive.Client.Helpers;
using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.BottomTabViewModels.Profile
{
    public class ProfileViewModel : TabbedViewModelBase
    {
        private int _selectedTabIndex;

        public ProfileViewModel()
        {
            TabHeader = ResourceLoader["Profile"];
        }

        public List<TabbedViewModelBase> HistoryTabs { get; } = new List<TabbedViewModelBase> { new MyPostsViewModel() };

        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set => SetProperty(ref _selectedTabIndex, value);
        }

        public bool VisibilityRegistrationContent => !Settings.IsSignedIn;

        protected override void OnIdentityChanged()
        {
            base.OnIdentityChanged();
            OnPropertyChanged(nameof(VisibilityRegistrationContent));
        }
    }
}
