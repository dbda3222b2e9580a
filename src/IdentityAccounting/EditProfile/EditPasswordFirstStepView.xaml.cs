/*
 * Code-behind for a compiled XAML view that subclasses StepBaseView and adds no members of its
 * own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.IdentityAccounting.EditProfile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditPasswordFirstStepView : StepBaseView
    {
        /// <summary>
        /// Without the InitializeComponent call, the controls declared in the XAML markup are never
        /// created.
        /// </summary>
        public EditPasswordFirstStepView() { InitializeComponent(); }
    }
}
