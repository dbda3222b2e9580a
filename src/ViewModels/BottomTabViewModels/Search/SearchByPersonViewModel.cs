/*
 * Takes a last name as the first step of a search by person. When the required and letters-only
 * rules pass, it opens the next step with a SearchRequest holding the trimmed name.
 */
using System.Windows.Input;
using Drive.Client.Models.EntityModels.Search;
using Drive.Client.Validations;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.Search;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.BottomTabViewModels.Search
{
    public class SearchByPersonViewModel : TabbedViewModelBase
    {
        public SearchByPersonViewModel()
        {
            TabHeader = ResourceLoader["ByPerson"];
            LastName.Validations.Add(Rules.Required());
            LastName.Validations.Add(Rules.LettersOnly());
        }

        public ValidatableObject<string> LastName { get; } = new ValidatableObject<string>();

        public ICommand InputCompleteCommand => new Command(async () =>
        {
            if (LastName.Validate())
            {
                // Validation runs on the raw value, and trimming happens only afterwards.
                await NavigationService.NavigateToAsync<SearchByPersonFinallyStepViewModel>(new SearchRequest { LastName = LastName.Value.Trim() });
            }
        });
    }
}
