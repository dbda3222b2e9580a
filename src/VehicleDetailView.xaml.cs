/*
 * Code-behind for a compiled XAML page that loads its layout and clears any list selection as soon
 * as it is made.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views
{
    [global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class VehicleDetailView : Drive.Client.Views.Base.ContentPageBaseView
    {
        public VehicleDetailView()
        {
            InitializeComponent();
        }

        private void _list_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Resetting the selection keeps the row from staying highlighted and lets the same
            // item be selected again.
            _list.SelectedItem = null;
        }
    }
}
