/*
 * Code-behind for a Xamarin.Forms view whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchByPolandCarIdView : ContentView
    {
        public SearchByPolandCarIdView()
        {
            // Builds the XAML-declared elements; named elements are unset until this call.
            InitializeComponent();
        }
    }
}
