/*
 * Code-behind that pairs a StepBaseView subclass with its XAML, which the attribute compiles at
 * build time.
 */
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.IdentityAccounting.ForgotPassword
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordFirstStepView : StepBaseView
    {
        public ForgotPasswordFirstStepView()
        {
            // Builds the declared element tree before anything else touches the page.
            InitializeComponent();
        }

    }
}
