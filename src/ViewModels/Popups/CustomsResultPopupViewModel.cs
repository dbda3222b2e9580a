/*
 * Shows the customs result passed in as navigation data; a non-null argument of another type makes
 * the cast throw InvalidCastException.
 */
using System.Threading.Tasks;
using Drive.Client.Models.Calculator;
using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.Popups
{
    public class CustomsResultPopupViewModel : PopupBaseViewModel
    {
        public CustomsResult CustomsResult { get; private set; }

        public override Task InitializeAsync(object navigationData)
        {
            CustomsResult = (CustomsResult)navigationData;
            return base.InitializeAsync(navigationData);
        }
    }
}
