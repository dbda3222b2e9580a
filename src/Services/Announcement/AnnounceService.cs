/*
 * Sends post requests to the server through the shared IRequestProvider, so a signed-in user's
 * token goes with every call and failures surface as ServiceException. Creating a post takes two
 * steps. Each image is uploaded first, and the returned URLs go into the AnnounceBody that is then
 * posted.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Drive.Client.Models.EntityModels.Announcement;
using Drive.Client.Services.RequestProvider;
using Xamarin.Forms;

namespace Drive.Client.Services.Announcement
{
    public interface IAnnounceService
    {
        Task<List<Announce>> GetAnnouncesAsync();

        Task<List<AnnounceComment>> GetCommentsAsync(string announceId);

        Task CreateAnnounceAsync(AnnounceType type, string text, IEnumerable<string> imagePaths);

        Task DeleteAnnounceAsync(string announceId);
    }

    /// <summary>
    /// Posts on the server: the feed newest first, their comments, new posts with their images uploaded first, and removal by the author.
    /// </summary>
    public class AnnounceService : IAnnounceService
    {
        private class UploadedMedia
        {
            public string Url { get; set; }
        }

        /// <summary>
        /// Looked up on each use, so the implementation registered at call time is the one used.
        /// </summary>
        private static IRequestProvider RequestProvider => DependencyService.Get<IRequestProvider>();

        public Task<List<Announce>> GetAnnouncesAsync() => RequestProvider.GetAsync<List<Announce>>("api/posts");

        public Task<List<AnnounceComment>> GetCommentsAsync(string announceId) => RequestProvider.GetAsync<List<AnnounceComment>>($"api/posts/{announceId}/comments");

        public async Task CreateAnnounceAsync(AnnounceType type, string text, IEnumerable<string> imagePaths)
        {
            var mediaUrls = new List<string>();
            // Uploads run one after another, so MediaUrls keeps the order of imagePaths. A failed
            // upload throws before the post is sent, and files already uploaded are not removed by
            // this code. An empty imagePaths sends a post with no URLs.
            foreach (string path in imagePaths)
            {
                mediaUrls.Add((await RequestProvider.PostFileAsync<UploadedMedia>("api/media", path)).Url);
            }
            // The enum cast goes by numeric value, and the server's reply to the post is not used.
            await RequestProvider.PostAsync<Announce>("api/posts", new AnnounceBody { Type = (Enums.AnnounceBodyType)type, Text = text, MediaUrls = mediaUrls });
        }

        /// <summary>
        /// The id is appended to the path as it is.
        /// </summary>
        public Task DeleteAnnounceAsync(string announceId) => RequestProvider.DeleteAsync("api/posts/" + announceId);
    }
}
