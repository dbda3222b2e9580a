/*
 * Code-behind for a compiled XAML view that derives from StepBaseView and adds no logic of its
 * own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.IdentityAccounting.EditProfile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditPasswordFinallyStepView : StepBaseView
    {
        /// <summary>
        /// InitializeComponent is generated from the paired XAML file and builds the controls it
        /// declares.
        /// </summary>
        public EditPasswordFinallyStepView() { InitializeComponent(); }
    }
}
