using System.Threading.Tasks;
using Drive.Client.Models.EntityModels.Search;
using Drive.Client.Services.Search;
using Drive.Client.ViewModels.IdentityAccounting;
using Drive.Client.ViewModels.Popups;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.Search
{
    /// <summary>
    /// The last step of a search: its inputs, one after another, then the request, and a popup saying it was taken.
    /// </summary>
    public abstract class SearchStepViewModelBase : StepBaseViewModel
    {
        protected SearchRequest Request { get; private set; }

        protected ISearchService SearchService => DependencyService.Get<ISearchService>();

        public override Task InitializeAsync(object navigationData)
        {
            Request = (SearchRequest)navigationData;
            return base.InitializeAsync(navigationData);
        }

        /// <summary>
        /// Turns the step to its next input.
        /// </summary>
        protected void NextInput(string titleKey, string placeholderKey, params Validations.ValidationRule<string>[] rules)
        {
            StepTitle = ResourceLoader[titleKey];
            MainInputPlaceholder = ResourceLoader[placeholderKey];
            MainInput.Validations.Clear();
            MainInput.Validations.AddRange(rules);
            MainInput.Value = null;
            OnPropertyChanged(string.Empty);
        }

        protected async Task RequestTakenAsync()
        {
            await PopupService.ShowPopupAsync<RequestInfoPopupViewModel>(new[] { ResourceLoader["RequestTaken"], ResourceLoader["RequestTakenInfo"] });
            await NavigationService.BackToRootAsync();
        }
    }
}
