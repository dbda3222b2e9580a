/*
 * Code-behind for a view derived from StepBaseView, with XAML compiled at build time; the
 * constructor only loads that markup.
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
    public partial class PasswordRegisterStepView : StepBaseView
    {
        public PasswordRegisterStepView()
        {
            // Loads the paired XAML layout; leaving this call out would leave the view without
            // content.
            InitializeComponent();
        }
    }
}
