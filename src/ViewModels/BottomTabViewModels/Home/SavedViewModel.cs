/*
 * A tab that only sets its localized header and has no behaviour of its own.
 */
using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.BottomTabViewModels.Home
{
    public class SavedViewModel : TabbedViewModelBase
    {
        public SavedViewModel()
        {
            TabHeader = ResourceLoader["Saved"];
        }
    }
}
