/*
 * Code-behind for a view derived from StepBaseView, whose XAML markup is compiled at build time
 * rather than parsed at run time.
 */
using Drive.Client.ViewModels.IdentityAccounting;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Drive.Client.ViewModels.Base;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Internals;

namespace Drive.Client.Views.IdentityAccounting.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmPasswordRegisterStepView : StepBaseView
    {
        public ConfirmPasswordRegisterStepView()
        {
            // Builds the element tree declared in the paired XAML file; without this call the view
            // stays empty.
            InitializeComponent();
        }
    }
}
