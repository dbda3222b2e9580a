/*
 * Code-behind for a XAML view compiled at build time, loading its markup when constructed.
 */
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.IdentityAccounting
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UnauthorizeView
    {
        public UnauthorizeView()
        {
            InitializeComponent();
        }
    }
}
