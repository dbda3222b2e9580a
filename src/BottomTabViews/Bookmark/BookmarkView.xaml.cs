/*
 * Backs a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Bookmark
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class BookmarkView : ContentView
    {
        public BookmarkView ()
        {
            // Builds the XAML-defined children; without this call the view renders empty.
            InitializeComponent ();
        }
    }
}
