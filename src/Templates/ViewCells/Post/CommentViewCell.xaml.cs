/*
 * Code-behind for a Xamarin.Forms list cell whose layout comes from its build-time-compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Templates.ViewCells.Post {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommentViewCell : ViewCell {
        public CommentViewCell() {
            // Builds the cell's content from that XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
