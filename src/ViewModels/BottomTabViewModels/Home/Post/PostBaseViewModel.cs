/*
 * Wraps one Announce for a feed row, exposing its fields for binding along with commands to open
 * its image or delete it. Deletion asks for confirmation in a popup, then calls the server. After
 * that it reports the row to the callback its creator passed in.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Drive.Client.Models.EntityModels.Announcement;
using Drive.Client.Services.Announcement;
using Drive.Client.Services.RequestProvider;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.Popups;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.BottomTabViewModels.Home.Post
{
    /// <summary>
    /// A post of the feed, as a row shows it; the user's own posts offer their functions.
    /// </summary>
    public class PostBaseViewModel : ViewModelBase
    {
        private readonly Action<PostBaseViewModel> _removed;

        public PostBaseViewModel(Announce post, Action<PostBaseViewModel> removed)
        {
            Post = post;
            _removed = removed;
        }

        public Announce Post { get; }

        public string AuthorName => Post.AuthorName;

        public DateTime Created => Post.Created;

        public string MainMessage => Post.AnnounceBody.Text;

        /// <summary>
        /// The first media URL, or null for a post without media.
        /// </summary>
        public string SourceUrl => Post.AnnounceBody.MediaUrls.FirstOrDefault();

        public bool IsOwnPost => Post.IsOwn;

        public ICommand ShowImageCommand => new Command(() => Device.OpenUri(new Uri(SourceUrl)));

        public ICommand ShowPostFunctionsCommand => new Command(async () =>
        {
            // Only a result of exactly true goes on; false, null or anything else returns.
            if (!(await PopupService.ShowPopupAsync<PostFunctionPopupViewModel>() is true))
            {
                return;
            }
            try
            {
                await DependencyService.Get<IAnnounceService>().DeleteAnnounceAsync(Post.Id);
                // Called only after the server deletion succeeds. On a ServiceException the row
                // stays and the error popup shows.
                _removed(this);
            }
            catch (ServiceException exception)
            {
                await ShowErrorAsync(exception.Message);
            }
        });
    }
}
