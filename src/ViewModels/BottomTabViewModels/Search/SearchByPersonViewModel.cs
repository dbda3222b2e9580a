using Drive.Client.Validations;
using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.BottomTabViewModels.Search
{
    public class SearchByPersonViewModel : TabbedViewModelBase
    {
        public SearchByPersonViewModel()
        {
            TabHeader = ResourceLoader["ByPerson"];
        }

        public ValidatableObject<string> LastName { get; } = new ValidatableObject<string>();
    }
}
