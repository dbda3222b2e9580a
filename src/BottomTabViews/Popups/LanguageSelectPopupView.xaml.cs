/*
 * Code-behind for a popup view on a single-popup base; its markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LanguageSelectPopupView : Controls.Popups.SinglePopupViewBase
    {
        public LanguageSelectPopupView()
        {
            // Builds the controls declared in the XAML; they don't exist until this runs.
            InitializeComponent();
        }
    }
}
