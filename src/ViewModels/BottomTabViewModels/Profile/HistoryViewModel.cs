/*
 * Shows the signed-in user's search requests and reloads them when the tab is selected or the
 * identity changes. Each request becomes a row view model chosen by its Kind, and the row's type
 * decides what selecting it does. Resident rows open vehicle details, found Poland rows open their
 * details, and unfound Poland rows show an information popup. Service errors empty the list on
 * load and show an error message on selection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Drive.Client.Helpers;
using Drive.Client.Models.EntityModels.Search;
using Drive.Client.Services.RequestProvider;
using Drive.Client.Services.Search;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.BottomTabViewModels.Profile.History;
using Drive.Client.ViewModels.Popups;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.BottomTabViewModels.Profile
{
    /// <summary>
    /// The user's search requests from the server, newest first; a row opens its answer.
    /// </summary>
    public class HistoryViewModel : TabbedViewModelBase
    {
        private List<RequestBaseViewModel> _requests = new List<RequestBaseViewModel>();

        public HistoryViewModel()
        {
            TabHeader = ResourceLoader["History"];
        }

        public List<RequestBaseViewModel> Requests
        {
            get => _requests;
            private set => SetProperty(ref _requests, value);
        }

        /// <summary>
        /// The checks run in order, so a found Poland request never reaches the popup branch;
        /// cognitive rows match no branch and do nothing.
        /// </summary>
        public ICommand ItemSelectedCommand => new Command<RequestBaseViewModel>(async item =>
        {
            try
            {
                if (item is ResidentRequestViewModel)
                {
                    await NavigationService.NavigateToAsync<VehicleDetailViewModel>(item.Request.Id);
                }
                else if (item is PolandRequestViewModel && item.IsFound)
                {
                    await NavigationService.NavigateToAsync<PolandDriveAutoDetailsViewModel>(item.Request.Id);
                }
                else if (item is PolandRequestViewModel)
                {
                    // The popup receives two texts: the row's status and the nothing-found
                    // message.
                    await PopupService.ShowPopupAsync<RequestInfoPopupViewModel>(new[] { item.Status, ResourceLoader["NothingFound"] });
                }
            }
            catch (ServiceException exception)
            {
                await ShowErrorAsync(exception.Message);
            }
        });

        public override async void OnSelected()
        {
            try
            {
                // When signed out, the list is emptied without a server call.
                var requests = Settings.IsSignedIn ? await DependencyService.Get<ISearchService>().GetRequestsAsync() : new List<SearchRequest>();
                // Resident and Poland kinds get their own rows, and every other Kind becomes a
                // cognitive row. The cast gives the conditional expression a common type.
                Requests = requests.Select(request => request.Kind == RequestKind.Resident ? new ResidentRequestViewModel(request)
                    : request.Kind == RequestKind.Poland ? (RequestBaseViewModel)new PolandRequestViewModel(request) : new CognitiveRequestViewModel(request)).ToList();
            }
            catch (ServiceException)
            {
                Requests = new List<RequestBaseViewModel>();
            }
        }

        protected override void OnIdentityChanged()
        {
            base.OnIdentityChanged();
            OnSelected();
        }
    }
}
