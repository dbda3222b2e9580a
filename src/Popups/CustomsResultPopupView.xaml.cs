/*
 * Code-behind for a popup whose layout comes from compiled XAML, built on SinglePopupViewBase.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomsResultPopupView : Controls.Popups.SinglePopupViewBase
    {
        public CustomsResultPopupView()
        {
            // Builds the XAML-declared elements; without this call the popup has no content.
            InitializeComponent();
        }
    }
}
