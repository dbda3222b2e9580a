/*
 * The signed-in user's name and avatar address, as the account endpoints return them.
 */
namespace Drive.Client.Models
{
    public class UserProfile
    {
        public string UserName { get; set; }

        public string AvatarUrl { get; set; }
    }
}
