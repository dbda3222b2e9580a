/*
 * Code-behind for an action bar view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.ActionBars
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IdentityAccountingActionBarView
    {
        public IdentityAccountingActionBarView()
        {
            // Creates the controls declared in the XAML markup.
            InitializeComponent();
        }
    }
}
