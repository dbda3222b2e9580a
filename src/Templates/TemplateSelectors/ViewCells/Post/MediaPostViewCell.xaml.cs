/*
 * Code-behind for the cell chosen for posts whose body is not text; the constructor only loads the
 * compiled XAML layout.
 */
using System.CodeDom.Compiler;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Drive.Client.Views.Templates.ViewCells.Post.Content;

namespace Drive.Client.Views.Templates.TemplateSelectors.ViewCells.Post
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MediaPostViewCell : ViewCell
    {
        public MediaPostViewCell()
        {
            InitializeComponent();
        }
    }
}
