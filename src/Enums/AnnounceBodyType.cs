/*
 * Two kinds of announcement body: text or an image.
 */
namespace Drive.Client.Enums
{
    public enum AnnounceBodyType
    {
        Text,
        Image
    }
}
