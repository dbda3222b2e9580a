using System;
using System.Threading.Tasks;
using Drive.Client.Controls.Popups;
using Drive.Client.Services.Navigation;
using Drive.Client.ViewModels.Base;
using Drive.Client.Views.Base;
using Xamarin.Forms;

namespace Drive.Client.Services.Popups
{
    public interface IPopupService
    {
        Task<object> ShowPopupAsync<TViewModel>(object parameter = null) where TViewModel : PopupBaseViewModel;
    }

    /// <summary>
    /// Lays the popup that pairs with a view model by name over the current page, and takes it away when the view model closes it.
    /// </summary>
    public class PopupService : IPopupService
    {
        public async Task<object> ShowPopupAsync<TViewModel>(object parameter = null) where TViewModel : PopupBaseViewModel
        {
            var page = (ContentPageBaseView)DependencyService.Get<INavigationService>().CurrentPage;
            var viewModel = Activator.CreateInstance<TViewModel>();
            var popup = (SinglePopupViewBase)Activator.CreateInstance(DependencyLocator.GetViewType(typeof(TViewModel)));
            await viewModel.InitializeAsync(parameter);
            popup.BindingContext = viewModel;
            page.ShowPopup(popup);
            object result = await viewModel.Closed;
            page.HidePopup(popup);
            return result;
        }
    }
}
