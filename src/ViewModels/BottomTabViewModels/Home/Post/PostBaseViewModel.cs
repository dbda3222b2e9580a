using Drive.Client.Models.EntityModels.Announcement;
using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.BottomTabViewModels.Home.Post
{
    /// <summary>
    /// A post of the feed, as a row shows it.
    /// </summary>
    public class PostBaseViewModel : ViewModelBase
    {
        public PostBaseViewModel(Announce post)
        {
            Post = post;
        }

        public Announce Post { get; }

        public string AuthorName => Post.AuthorName;

        public System.DateTime Created => Post.Created;

        public string MainMessage => Post.AnnounceBody.Text;
    }
}
