/*
 * A profile sub-tab that only sets its localized header and adds no behaviour.
 */
using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.BottomTabViewModels.Profile
{
    public class MyPostsViewModel : TabbedViewModelBase
    {
        public MyPostsViewModel()
        {
            TabHeader = ResourceLoader["MyPosts"];
        }
    }
}
