using System;
using Drive.Client.Helpers;
using System.Windows.Input;
using Drive.Client.Helpers.Localize;
using Drive.Client.ViewModels.IdentityAccounting.Registration;
using Drive.Client.ViewModels.IdentityAccounting.SignIn;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.Base
{
    /// <summary>
    /// A tab of a ContentSwitcher: it names its header and its view, and is that view's BindingContext.
    /// While signed out, the tab can lay UnauthorizeView over itself (VisibilityClosedView).
    /// </summary>
    public abstract class TabbedViewModelBase : ViewModelBase
    {
        protected TabbedViewModelBase()
        {
            MessagingCenter.Subscribe<object>(this, Settings.IdentityChangedMessage, sender => OnIdentityChanged());
        }

        public Type RelativeViewType => DependencyLocator.GetViewType(GetType());

        public StringResource TabHeader { get; protected set; }

        public bool VisibilityClosedView => !Settings.IsSignedIn;

        public ICommand SignUpCommand => new Command(async () => await NavigationService.NavigateToAsync<NameRegisterStepViewModel>());

        public ICommand SignInCommand => new Command(async () => await NavigationService.NavigateToAsync<NameSignInStepViewModel>());

        public virtual void OnSelected()
        {
        }

        protected virtual void OnIdentityChanged() => OnPropertyChanged(nameof(VisibilityClosedView));
    }
}
