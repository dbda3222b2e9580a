/*
 * Code-behind for a popup view that builds its XAML-defined layout when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateAppVersionPopupView : Controls.Popups.SinglePopupViewBase
    {
        public UpdateAppVersionPopupView()
        {
            // Loads the compiled XAML, so elements declared there exist only after this call.
            InitializeComponent();
        }
    }
}
