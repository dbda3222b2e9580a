using System.Windows.Input;
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.Popups
{
    /// <summary>
    /// The functions of the user's own post; its result is true when the post is to be removed.
    /// </summary>
    public class PostFunctionPopupViewModel : PopupBaseViewModel
    {
        public ICommand DeleteCommand => new Command(() => ClosePopup(true));
    }
}
