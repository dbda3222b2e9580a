using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.Base
{
    /// <summary>
    /// View model of a SinglePopupViewBase; closing it hands its result to whoever showed it.
    /// </summary>
    public abstract class PopupBaseViewModel : ViewModelBase
    {
        private readonly TaskCompletionSource<object> _closed = new TaskCompletionSource<object>();

        public Task<object> Closed => _closed.Task;

        public ICommand ClosePopupCommand => new Command(() => ClosePopup(null));

        public ICommand CancelCommand => ClosePopupCommand;

        protected void ClosePopup(object result) => _closed.TrySetResult(result);
    }
}
