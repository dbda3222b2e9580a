/*
 * Code-behind for a XAML view, compiled at build time, that only loads its markup.
 */
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeView
    {
        public HomeView()
        {
            // Creates the elements declared in the XAML, so it must run before they are used.
            InitializeComponent();
        }
    }
}
