/*
 * Keeps the bearer token in Application.Current.Properties and announces every change, sign-out
 * included, through MessagingCenter as IdentityChangedMessage sent from Application.Current.
 * Setting null removes the key.
 */
using Xamarin.Forms;

namespace Drive.Client.Helpers
{
    /// <summary>
    /// Signed-in state: the bearer token the app keeps in Application.Current.Properties.
    /// </summary>
    public static class Settings
    {
        public const string IdentityChangedMessage = "identity_changed";

        private const string TokenKey = "access_token";

        public static string Token
        {
            get => Application.Current.Properties.TryGetValue(TokenKey, out object token) ? token as string : null;
            set
            {
                if (value == null)
                {
                    Application.Current.Properties.Remove(TokenKey);
                }
                else
                {
                    Application.Current.Properties[TokenKey] = value;
                }
                // Sent even when the new value equals the old one.
                MessagingCenter.Send<object>(Application.Current, IdentityChangedMessage);
            }
        }

        /// <summary>
        /// An empty token counts as signed out.
        /// </summary>
        public static bool IsSignedIn => !string.IsNullOrEmpty(Token);
    }
}
