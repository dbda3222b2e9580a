using Drive.Client.Validations;
using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.BottomTabViewModels.Search
{
    public class SearchByPolandCarIdViewModel : TabbedViewModelBase
    {
        public SearchByPolandCarIdViewModel()
        {
            TabHeader = ResourceLoader["ByPolandNumber"];
        }

        public ValidatableObject<string> Number { get; } = new ValidatableObject<string>();
    }
}
