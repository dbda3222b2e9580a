using System.Threading.Tasks;

namespace Drive.Client.Services.Media
{
    /// <summary>
    /// The platform's media picker: the path of the image the user picked, or null.
    /// </summary>
    public interface IPickMediaService
    {
        Task<string> PickImageAsync();
    }
}
