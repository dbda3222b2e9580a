/*
 * Code-behind for a popup view whose layout comes from compiled XAML markup.
 */
using Drive.Client.Controls.Popups;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddBirthdayPopupView : SinglePopupViewBase
    {
        /// <summary>
        /// InitializeComponent builds the XAML-declared controls; without it the popup shows
        /// nothing.
        /// </summary>
        public AddBirthdayPopupView() => InitializeComponent();
    }
}
