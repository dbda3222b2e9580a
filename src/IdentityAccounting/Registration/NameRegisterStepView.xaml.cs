/*
 * Code-behind for a view derived from StepBaseView; its XAML is compiled at build time and loaded
 * here.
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
    public partial class NameRegisterStepView : StepBaseView
    {
        public NameRegisterStepView()
        {
            // Creates the controls declared in the matching XAML, so it must run before any of
            // them are used.
            InitializeComponent();
        }
    }
}
