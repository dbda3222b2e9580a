/*
 * Code-behind for a popup view whose XAML is compiled at build time, derived from
 * SinglePopupViewBase.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PostFunctionPopupView : Controls.Popups.SinglePopupViewBase
    {
        public PostFunctionPopupView()
        {
            // Builds the controls declared in the paired XAML markup.
            this.InitializeComponent();
        }
    }
}
