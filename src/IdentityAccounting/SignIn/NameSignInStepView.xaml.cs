/*
 * Code-behind for a sign-in step based on StepBaseView; it only loads compiled XAML.
 */
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.IdentityAccounting.SignIn
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NameSignInStepView : StepBaseView
    {
        public NameSignInStepView()
        {
            InitializeComponent();
        }
    }
}
