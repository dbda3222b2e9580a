/*
 * Base of every view model. It provides change notification through SetProperty, access to
 * navigation, popups and localized strings, and the InitializeAsync hook that NavigationService
 * calls with the navigation parameter before a page is shown. Services are fetched from
 * DependencyService on each use rather than held.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Drive.Client.Helpers.Localize;
using Drive.Client.Services.Navigation;
using Drive.Client.Services.Popups;
using Drive.Client.ViewModels.Popups;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.Base
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        private bool _isBackButtonAvailable;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Resolved on every access, so the instance registered at that moment is used.
        /// </summary>
        protected INavigationService NavigationService => DependencyService.Get<INavigationService>();

        protected IPopupService PopupService => DependencyService.Get<IPopupService>();

        public ResourceLoader ResourceLoader => ResourceLoader.Instance;

        public bool IsBackButtonAvailable
        {
            get => _isBackButtonAvailable;
            set => SetProperty(ref _isBackButtonAvailable, value);
        }

        /// <summary>
        /// A new Command is made on each read, and going back does nothing at the root of the
        /// stack.
        /// </summary>
        public ICommand BackCommand => new Command(async () => await NavigationService.GoBackAsync());

        /// <summary>
        /// The default does nothing; overrides receive the object passed to NavigateToAsync.
        /// </summary>
        public virtual Task InitializeAsync(object navigationData) => Task.CompletedTask;

        /// <summary>
        /// Tells the user what went wrong, such as the server's refusal, in RequestInfoPopupView.
        /// </summary>
        protected Task ShowErrorAsync(string message) =>
            PopupService.ShowPopupAsync<RequestInfoPopupViewModel>(new[] { ResourceLoader["Error"], new StringResource(message) });

        /// <summary>
        /// Returns false and raises nothing when the values are equal by
        /// EqualityComparer&lt;T&gt;.Default. Strings compare by content and lists by reference.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
