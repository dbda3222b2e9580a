/*
 * Code-behind for a page that derives from StepBaseView; its constructor only builds the layout
 * declared in its XAML.
 */
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.IdentityAccounting.ForgotPassword
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPasswordFinallyStepView : StepBaseView
    {
        public ForgotPasswordFinallyStepView()
        {
            // This must run before any named XAML element is used, since it creates those
            // elements.
            InitializeComponent();
        }
    } 
}
