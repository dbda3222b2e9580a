using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.IdentityAccounting
{
    /// <summary>
    /// A step of a flow: IdentityAccountingActionBarView above one input with its title, first error and server error.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StepBaseView
    {
        public StepBaseView()
        {
            InitializeComponent();
        }
    }
}
