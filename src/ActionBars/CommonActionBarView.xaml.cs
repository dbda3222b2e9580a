/*
 * Code-behind for an action bar view whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.ActionBars
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommonActionBarView
    {
        public CommonActionBarView()
        {
            // Builds the controls declared in the paired XAML.
            InitializeComponent();
        }
    }
}
