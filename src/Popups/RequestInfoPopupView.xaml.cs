/*
 * Code-behind for a XAML-defined view whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RequestInfoPopupView
    {
        public RequestInfoPopupView()
        {
            // Creates the elements declared in the XAML markup.
            InitializeComponent();
        }
    }
}
