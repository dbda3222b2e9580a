/*
 * Code-behind that only loads the main view's compiled XAML.
 */
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainView
    {
        public MainView()
        {
            InitializeComponent();
        }
    }
}
