/*
 * Loads the comments of the post passed in through IAnnounceService, then raises one change
 * notification for all properties, so the view reads Post, Comments and HasNoComments again.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Drive.Client.Models.EntityModels.Announcement;
using Drive.Client.Services.Announcement;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.BottomTabViewModels.Home.Post;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.Posts
{
    /// <summary>
    /// A post with its comments.
    /// </summary>
    public class CommentsViewModel : ViewModelBase
    {
        public PostBaseViewModel Post { get; private set; }

        public List<AnnounceComment> Comments { get; private set; }

        /// <summary>
        /// While Comments is still null this is false, since null == 0 is false; only a loaded
        /// empty list gives true.
        /// </summary>
        public bool HasNoComments => Comments?.Count == 0;

        public override async Task InitializeAsync(object navigationData)
        {
            Post = (PostBaseViewModel)navigationData;
            Comments = await DependencyService.Get<IAnnounceService>().GetCommentsAsync(Post.Post.Id);
            OnPropertyChanged(string.Empty);
        }
    }
}
