/*
 * Drives the profile tab. It holds two sub-tabs, my posts and history, and forwards tab selection
 * to the one currently chosen. On an identity change it refreshes the registration prompt's
 * visibility and reloads the avatar address, which is cleared when signed out or on a server
 * error. Its commands open a settings menu, whose choice leads to the language popup, the
 * password-change flow or sign-out, and let the user pick an image and upload it as the new
 * avatar.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using Drive.Client.Helpers;
using Drive.Client.Helpers.Localize;
using Drive.Client.Services.Identity;
using Drive.Client.Services.Media;
using Drive.Client.Services.RequestProvider;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.BottomTabViewModels.Popups;
using Drive.Client.ViewModels.IdentityAccounting.EditProfile;
using Drive.Client.ViewModels.Popups;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.BottomTabViewModels.Profile
{
    public class ProfileViewModel : TabbedViewModelBase
    {
        private int _selectedTabIndex;
        private string _avatarUrl;

        public ProfileViewModel()
        {
            TabHeader = ResourceLoader["Profile"];
        }

        /// <summary>
        /// SelectedTabIndex indexes this list: 0 is MyPostsViewModel and 1 is HistoryViewModel.
        /// </summary>
        public List<TabbedViewModelBase> HistoryTabs { get; } = new List<TabbedViewModelBase> { new MyPostsViewModel(), new HistoryViewModel() };

        public int SelectedTabIndex
        {
            get => _selectedTabIndex;
            set => SetProperty(ref _selectedTabIndex, value);
        }

        public string AvatarUrl
        {
            get => _avatarUrl;
            set => SetProperty(ref _avatarUrl, value);
        }

        /// <summary>
        /// Computed from Settings, so the view sees a change only when OnIdentityChanged raises
        /// this property's notification.
        /// </summary>
        public bool VisibilityRegistrationContent => !Settings.IsSignedIn;

        public ICommand LoginCommand => SignInCommand;

        public ICommand RegisterCommand => SignUpCommand;

        public ICommand SettingsCommand => new Command(async () =>
        {
            var choice = await PopupService.ShowPopupAsync<SelectorPopupViewModel>(new SelectorPopupArgs
            {
                Title = ResourceLoader["Settings"],
                Items = new[] { ResourceLoader["Language"], ResourceLoader["ChangePassword"], ResourceLoader["SignOut"] },
            }) as StringResource;
            // The chosen StringResource is matched by Key; closing the popup without a choice
            // gives null, which falls through the switch.
            switch (choice?.Key)
            {
                case "Language":
                    await PopupService.ShowPopupAsync<LanguageSelectPopupViewModel>();
                    break;
                case "ChangePassword":
                    await NavigationService.NavigateToAsync<EditPasswordFirstStepViewModel>();
                    break;
                case "SignOut":
                    DependencyService.Get<IIdentityService>().SignOut();
                    break;
            }
        });

        public ICommand ChangeAvatarCommand => new Command(async () =>
        {
            // Picking runs outside the try, so only the upload's service and IO errors are shown;
            // an empty or blank path means nothing is uploaded.
            string path = await DependencyService.Get<IPickMediaService>().PickImageAsync();
            try
            {
                if (!string.IsNullOrWhiteSpace(path))
                {
                    AvatarUrl = (await DependencyService.Get<IIdentityService>().UploadAvatarAsync(path)).AvatarUrl;
                }
            }
            catch (System.Exception exception) when (exception is ServiceException || exception is IOException)
            {
                await ShowErrorAsync(exception.Message);
            }
        });

        /// <summary>
        /// With index 1, selecting the profile tab reloads the history.
        /// </summary>
        public override void OnSelected() => HistoryTabs[SelectedTabIndex].OnSelected();

        protected override async void OnIdentityChanged()
        {
            base.OnIdentityChanged();
            OnPropertyChanged(nameof(VisibilityRegistrationContent));
            try
            {
                AvatarUrl = Settings.IsSignedIn ? (await DependencyService.Get<IIdentityService>().GetProfileAsync()).AvatarUrl : null;
            }
            catch (ServiceException)
            {
                AvatarUrl = null;
            }
        }
    }
}
