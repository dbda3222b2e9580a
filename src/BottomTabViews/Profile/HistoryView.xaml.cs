/*
 * Code-behind that only loads this view's XAML, compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryView
    {
        public HistoryView()
        {
            InitializeComponent();
        }
    }
}
