/*
 * Takes a Polish registration number. If it passes validation, the trimmed, upper-cased number
 * goes to the second step in a new SearchRequest.
 */
using System.Windows.Input;
using Drive.Client.Models.EntityModels.Search;
using Drive.Client.Validations;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.Search;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.BottomTabViewModels.Search
{
    public class SearchByPolandCarIdViewModel : TabbedViewModelBase
    {
        public SearchByPolandCarIdViewModel()
        {
            TabHeader = ResourceLoader["ByPolandNumber"];
            Number.Validations.Add(Rules.Required());
            // The pattern is checked before upper-casing, so lowercase letters or surrounding
            // spaces fail rather than being corrected. It matches an empty string, which leaves
            // emptiness to Required.
            Number.Validations.Add(Rules.Matches("^[A-Z0-9]*$", "LettersAndDigitsOnly"));
        }

        public ValidatableObject<string> Number { get; } = new ValidatableObject<string>();

        public ICommand InputCompleteCommand => new Command(async () =>
        {
            if (Number.Validate())
            {
                await NavigationService.NavigateToAsync<SearchByPolandCarIdSecondStepViewModel>(new SearchRequest { Number = Number.Value.Trim().ToUpperInvariant() });
            }
        });
    }
}
