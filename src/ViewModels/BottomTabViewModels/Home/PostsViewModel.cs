/*
 * Loads the feed when its tab is selected and again when the signed-in identity changes. The
 * announce service's results become PostBaseViewModel rows in Posts, and a ServiceException's
 * message goes to Error instead. Picking a row opens CommentsViewModel with that row as its
 * navigation data.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Drive.Client.Services.Announcement;
using Drive.Client.Services.RequestProvider;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.BottomTabViewModels.Home.Post;
using Drive.Client.ViewModels.Posts;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.BottomTabViewModels.Home
{
    /// <summary>
    /// The feed: the server's posts, newest first; a post opens its comments.
    /// </summary>
    public class PostsViewModel : TabbedViewModelBase
    {
        private ObservableCollection<PostBaseViewModel> _posts = new ObservableCollection<PostBaseViewModel>();
        private string _error;

        public PostsViewModel()
        {
            TabHeader = ResourceLoader["Feed"];
        }

        public ObservableCollection<PostBaseViewModel> Posts
        {
            get => _posts;
            private set => SetProperty(ref _posts, value);
        }

        public string Error
        {
            get => _error;
            private set => SetProperty(ref _error, value);
        }

        /// <summary>
        /// A new Command is built on each read of the property, and the selected row itself is
        /// passed on as navigation data.
        /// </summary>
        public ICommand PostSelectedCommand => new Command<PostBaseViewModel>(async post => await NavigationService.NavigateToAsync<CommentsViewModel>(post));

        public override async void OnSelected()
        {
            try
            {
                var announces = await DependencyService.Get<IAnnounceService>().GetAnnouncesAsync();
                // Each row gets a callback that removes it from whatever collection Posts holds
                // when the callback runs, so a row can take itself out of the feed. Posts is
                // replaced rather than refilled, so the view gets one property change.
                Posts = new ObservableCollection<PostBaseViewModel>(announces.Select(announce => new PostBaseViewModel(announce, post => Posts.Remove(post))));
                Error = null;
            }
            catch (ServiceException exception)
            {
                // The previous Posts stay as they were, and the message is shown through Error.
                Error = exception.Message;
            }
        }

        protected override void OnIdentityChanged()
        {
            base.OnIdentityChanged();
            // Reloads at once so the feed matches the new identity, whether or not the tab is
            // selected.
            OnSelected();
        }
    }
}
