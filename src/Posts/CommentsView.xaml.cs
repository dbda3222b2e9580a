/*
 * Code-behind that builds the comments page from its XAML, which is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Posts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommentsView
    {
        public CommentsView()
        {
            InitializeComponent();
        }
    }
}
