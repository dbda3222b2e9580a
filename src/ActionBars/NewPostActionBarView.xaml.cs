/*
 * Code-behind for an action bar view whose constructor only loads its compiled XAML.
 */
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.ActionBars
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewPostActionBarView
    {
        public NewPostActionBarView()
        {
            InitializeComponent();
        }
    }
}
