using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.BottomTabViewModels.PostBuilder
{
    public class PostBuilderViewModel : TabbedViewModelBase
    {
        public PostBuilderViewModel()
        {
            TabHeader = ResourceLoader["NewPost"];
        }
    }
}
