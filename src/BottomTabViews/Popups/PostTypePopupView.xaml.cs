/*
 * Code-behind whose constructor only loads its XAML markup, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PostTypePopupView
    {
        public PostTypePopupView()
        {
            // Builds the elements declared in the XAML; without it the view stays empty.
            InitializeComponent();
        }
    }
}
