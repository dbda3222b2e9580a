/*
 * Backs a popup of two localized texts, both read from the navigation data before the base
 * initialization runs; VehicleDetailViewModel opens it for a tapped registration record.
 */
using System.Threading.Tasks;
using Drive.Client.Helpers.Localize;
using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.Popups
{
    /// <summary>
    /// A title and a text, given as { MainTitle, PlainOutputText }.
    /// </summary>
    public class RequestInfoPopupViewModel : PopupBaseViewModel
    {
        public StringResource MainTitle { get; private set; }

        public StringResource PlainOutputText { get; private set; }

        public override Task InitializeAsync(object navigationData)
        {
            // An array of fewer than two items throws IndexOutOfRangeException, and any items
            // after the second are ignored.
            var texts = (StringResource[])navigationData;
            MainTitle = texts[0];
            PlainOutputText = texts[1];
            return base.InitializeAsync(navigationData);
        }
    }
}
