using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.BottomTabViewModels.Calculator
{
    public class CalculatorViewModel : TabbedViewModelBase
    {
        public CalculatorViewModel()
        {
            TabHeader = ResourceLoader["Calculator"];
        }
    }
}
