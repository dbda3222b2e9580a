using Xamarin.Forms;

namespace Drive.Client.Controls.Popups
{
    /// <summary>
    /// Laid over the current page by the popup service; its BindingContext is the popup's view model.
    /// </summary>
    public class SinglePopupViewBase : ContentView
    {
        public SinglePopupViewBase()
        {
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.4);
        }
    }
}
