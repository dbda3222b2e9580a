using Xamarin.Forms;

namespace Drive.Client.Controls.ActionBars
{
    /// <summary>
    /// Action bars have no view models: they bind to their page's.
    /// </summary>
    public class ActionBarBaseView : ContentView
    {
    }
}
