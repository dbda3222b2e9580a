/*
 * Owns the bottom tabs and the selected index, and moves the selection when other view models
 * broadcast: a sign-in selects Profile and a published post selects Home. On initialization it
 * compares the server's minimal version with this assembly's version and shows the update popup
 * when the app is older, ignoring server failures.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Drive.Client.Helpers;
using Drive.Client.Services.RequestProvider;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.BottomTabViewModels.Bookmark;
using Drive.Client.ViewModels.BottomTabViewModels.Calculator;
using Drive.Client.ViewModels.BottomTabViewModels.Home;
using Drive.Client.ViewModels.BottomTabViewModels.PostBuilder;
using Drive.Client.ViewModels.BottomTabViewModels.Profile;
using Drive.Client.ViewModels.BottomTabViewModels.Search;
using Drive.Client.ViewModels.Popups;
using Drive.Client.ViewModels.Posts;
using Xamarin.Forms;

namespace Drive.Client.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        private int _selectedTabIndex;

        /// <summary>
        /// The list order is the tab order; the message handlers find tabs by type, so reordering
        /// the list does not break them.
        /// </summary>
        public List<TabbedViewModelBase> BottomTabs { get; } = new List<TabbedViewModelBase>
        {
            new HomeViewModel(),
            new SearchViewModel(),
            new PostBuilderViewModel(),
            new CalculatorViewModel(),
            new BookmarkViewModel(),
            new ProfileViewModel(),
        };

        public MainViewModel()
        {
            // A finished sign-in or registration shows the signed-in Profile.
            MessagingCenter.Subscribe<object>(this, Settings.IdentityChangedMessage, sender =>
            {
                if (Settings.IsSignedIn)
                {
                    SelectedTabIndex = BottomTabs.FindIndex(tab => tab is ProfileViewModel);
                }
            });
            MessagingCenter.Subscribe<object>(this, NewPostViewModel.PublishedMessage, sender => SelectedTabIndex = BottomTabs.FindIndex(tab => tab is HomeViewModel));
        }

        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set => SetProperty(ref _selectedTabIndex, value);
        }

        /// <summary>
        /// Asks the server for the lowest app version it still serves, and tells the user to update when this one is older.
        /// </summary>
        public override async Task InitializeAsync(object navigationData)
        {
            try
            {
                var version = await DependencyService.Get<IRequestProvider>().GetAsync<AppVersion>("api/version");
                if (new Version(version.MinimalVersion) > typeof(App).Assembly.GetName().Version)
                {
                    await PopupService.ShowPopupAsync<UpdateAppVersionPopupViewModel>();
                }
            }
            catch (ServiceException)
            {
                // Without the server the app still opens; each job shows the server's absence itself.
            }
        }

        /// <summary>
        /// Holds the one field read from the version response.
        /// </summary>
        private class AppVersion
        {
            public string MinimalVersion { get; set; }
        }
    }
}
