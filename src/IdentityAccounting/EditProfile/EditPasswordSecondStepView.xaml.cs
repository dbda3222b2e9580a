/*
 * A code-behind partial class whose view content comes from XAML compiled at build time, extending
 * StepBaseView.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.IdentityAccounting.EditProfile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditPasswordSecondStepView : StepBaseView
    {
        /// <summary>
        /// InitializeComponent loads the markup-defined content into this StepBaseView instance.
        /// </summary>
        public EditPasswordSecondStepView() { InitializeComponent(); }
    }
}
