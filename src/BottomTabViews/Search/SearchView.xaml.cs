/*
 * Code-behind for a content view whose layout is compiled from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchView : ContentView
    {
        public SearchView()
        {
            // Builds the view's elements from the paired XAML markup at construction.
            InitializeComponent();
        }
    }
}
