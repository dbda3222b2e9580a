/*
 * Code-behind for a content view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyPostsView : ContentView
    {
        public MyPostsView()
        {
            // Loads the elements declared in the paired XAML before the view is used.
            InitializeComponent();
        }
    }
}
