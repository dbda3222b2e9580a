/*
 * Page navigation on a single NavigationPage at the root of the app. A view is found from its view
 * model type by name through DependencyLocator. Its view model is initialized with the navigation
 * parameter before the page is pushed. InitializeAsync must run first, because it installs the
 * NavigationPage that the other calls rely on.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Drive.Client.ViewModels.Base;
using Drive.Client.Views;
using Xamarin.Forms;

namespace Drive.Client.Services.Navigation
{
    public interface INavigationService
    {
        Page CurrentPage { get; }

        Task InitializeAsync();

        Task NavigateToAsync<TViewModel>(object parameter = null) where TViewModel : ViewModelBase;

        Task GoBackAsync();

        Task BackToRootAsync();
    }

    /// <summary>
    /// Pushes the page that pairs with a view model by name on a NavigationPage and hands the parameter to the view model's InitializeAsync.
    /// </summary>
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// Null until InitializeAsync sets a NavigationPage as the main page, so CurrentPage is
        /// null before then.
        /// </summary>
        private NavigationPage Navigation => Application.Current.MainPage as NavigationPage;

        public Page CurrentPage => Navigation?.CurrentPage;

        public async Task InitializeAsync()
        {
            var mainView = new MainView();
            Application.Current.MainPage = new NavigationPage(mainView);
            // Relies on MainView already carrying a ViewModelBase as its BindingContext. That view
            // model is initialized with no parameter, after the page is installed.
            await ((ViewModelBase)mainView.BindingContext).InitializeAsync(null);
        }

        public async Task NavigateToAsync<TViewModel>(object parameter = null) where TViewModel : ViewModelBase
        {
            var page = (Page)Activator.CreateInstance(DependencyLocator.GetViewType(typeof(TViewModel)));
            // A view that wires its own view model keeps it; otherwise a new TViewModel is made
            // with its parameterless constructor.
            if (page.BindingContext == null)
            {
                page.BindingContext = Activator.CreateInstance<TViewModel>();
            }
            var viewModel = (ViewModelBase)page.BindingContext;
            viewModel.IsBackButtonAvailable = true;
            // Awaited before the push, so a failing initialization throws and the page is never
            // shown.
            await viewModel.InitializeAsync(parameter);
            await Navigation.PushAsync(page);
        }

        /// <summary>
        /// At the root there is nothing to pop, so the call does nothing.
        /// </summary>
        public Task GoBackAsync() => Navigation.Navigation.NavigationStack.Count > 1 ? Navigation.PopAsync() : Task.CompletedTask;

        public Task BackToRootAsync() => Navigation.PopToRootAsync();
    }
}
