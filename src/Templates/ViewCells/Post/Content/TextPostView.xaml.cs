/*
 * A PostBaseContentView subclass whose constructor only loads its compiled XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Templates.ViewCells.Post.Content
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextPostView : PostBaseContentView
    {
        public TextPostView()
        {
            InitializeComponent();
        }
    }
}
