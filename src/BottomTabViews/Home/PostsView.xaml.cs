/*
 * Code-behind that only loads this view's XAML, compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PostsView
    {
        public PostsView()
        {
            InitializeComponent();
        }
    }
}
