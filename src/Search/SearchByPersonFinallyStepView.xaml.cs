/*
 * Builds the compiled XAML page and focuses its entry control whenever the page appears.
 */
using Drive.Client.Controls;

using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchByPersonFinallyStepView
    {
        public SearchByPersonFinallyStepView()
            => InitializeComponent();

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Skipped when the field is null.
            _entyEx?.Focus();
        }
    }
}
