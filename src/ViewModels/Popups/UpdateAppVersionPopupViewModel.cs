/*
 * Popup view model that adds nothing to PopupBaseViewModel.
 */
using Drive.Client.ViewModels.Base;

namespace Drive.Client.ViewModels.Popups
{
    public class UpdateAppVersionPopupViewModel : PopupBaseViewModel
    {
    }
}
