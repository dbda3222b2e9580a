/*
 * Account calls against the server, all sent through IRequestProvider, so failures arrive as
 * ServiceException carrying the server's message. Registration and sign-in both end by storing the
 * returned token in Settings.Token, which later requests send as the bearer token. SignOut only
 * clears that token locally. Password reset takes three calls with the same user name: one
 * requests a code, one checks it, and one sends it again with the new password.
 */
using System.Threading.Tasks;
using Drive.Client.Helpers;
using Drive.Client.Models;
using Drive.Client.Services.RequestProvider;
using Xamarin.Forms;

namespace Drive.Client.Services.Identity
{
    public interface IIdentityService
    {
        Task SignUpAsync(string userName, string password);

        Task SignInAsync(string userName, string password);

        void SignOut();

        Task SendResetCodeAsync(string userName);

        Task CheckResetCodeAsync(string userName, string code);

        Task ResetPasswordAsync(string userName, string code, string password);

        Task ChangePasswordAsync(string currentPassword, string newPassword);

        Task<UserProfile> GetProfileAsync();

        Task<UserProfile> UploadAvatarAsync(string imagePath);
    }

    /// <summary>
    /// Accounts on the server; a sign-in keeps the server's token (Settings.Token).
    /// </summary>
    public class IdentityService : IIdentityService
    {
        /// <summary>
        /// Only the token field of the register and sign-in replies is read; other JSON members are
        /// ignored.
        /// </summary>
        private class TokenResult
        {
            public string Token { get; set; }
        }

        private static IRequestProvider RequestProvider => DependencyService.Get<IRequestProvider>();

        /// <summary>
        /// Registration signs the user in as well. The token is stored only after the call
        /// succeeds, so a refused request leaves the previous Settings.Token untouched.
        /// </summary>
        public async Task SignUpAsync(string userName, string password) =>
            Settings.Token = (await RequestProvider.PostAsync<TokenResult>("api/account/register", new { userName, password })).Token;

        public async Task SignInAsync(string userName, string password) =>
            Settings.Token = (await RequestProvider.PostAsync<TokenResult>("api/account/signin", new { userName, password })).Token;

        /// <summary>
        /// No server call is made; only the stored token is cleared.
        /// </summary>
        public void SignOut() => Settings.Token = null;

        /// <summary>
        /// Anonymous objects serialize with their member names, here {"userName": ...}. The reply
        /// is read as object and discarded.
        /// </summary>
        public Task SendResetCodeAsync(string userName) => RequestProvider.PostAsync<object>("api/account/forgot", new { userName });

        public Task CheckResetCodeAsync(string userName, string code) => RequestProvider.PostAsync<object>("api/account/checkcode", new { userName, code });

        public Task ResetPasswordAsync(string userName, string code, string password) => RequestProvider.PostAsync<object>("api/account/reset", new { userName, code, password });

        /// <summary>
        /// Without a new password, the server only checks the current one.
        /// </summary>
        public Task ChangePasswordAsync(string currentPassword, string newPassword) => RequestProvider.PostAsync<object>("api/account/password", new { currentPassword, newPassword });

        public Task<UserProfile> GetProfileAsync() => RequestProvider.GetAsync<UserProfile>("api/account/profile");

        /// <summary>
        /// Sends the image file itself, with its MIME type taken from the extension, and reads the
        /// reply as the updated UserProfile.
        /// </summary>
        public Task<UserProfile> UploadAvatarAsync(string imagePath) => RequestProvider.PostFileAsync<UserProfile>("api/account/avatar", imagePath);
    }
}
