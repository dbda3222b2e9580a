/*
 * Code-behind for the cell chosen for posts whose announce body type is Text; construction only
 * loads its compiled XAML layout.
 */
using System.CodeDom.Compiler;

using Drive.Client.Views.Templates.ViewCells.Post.Content;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Templates.TemplateSelectors.ViewCells.Post
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextPostViewCell : ViewCell
    {
        public TextPostViewCell()
        {
            InitializeComponent();
        }
    }
}
