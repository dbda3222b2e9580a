/*
 * Step page, a StepBaseView subclass, that builds its compiled XAML layout and moves keyboard
 * focus to its _entyEx entry whenever it appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchByPolandCarIdSecondStepView : Drive.Client.Views.IdentityAccounting.StepBaseView
    {
        public SearchByPolandCarIdSecondStepView()
        {
            InitializeComponent();
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The null-conditional call skips focusing when _entyEx is null.
            this._entyEx?.Focus();
        }
    }
}
