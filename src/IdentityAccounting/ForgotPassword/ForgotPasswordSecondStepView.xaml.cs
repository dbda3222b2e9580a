/*
 * Code-behind whose constructor builds this StepBaseView page's XAML layout, compiled at build
 * time, and adds no logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Drive.Client.ViewModels.Base;

namespace Drive.Client.Views.IdentityAccounting.ForgotPassword
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordSecondStepView : StepBaseView
    {
        public ForgotPasswordSecondStepView()
        {
            // Without this call the page's XAML content is never loaded.
            InitializeComponent();
        }

    }
}
