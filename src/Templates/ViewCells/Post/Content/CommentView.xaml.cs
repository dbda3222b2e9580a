/*
 * Builds the comment view's layout from its XAML, compiled ahead of time, on a
 * CommentBaseContentView base.
 */
using Drive.Client.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Templates.ViewCells.Post.Content {
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class CommentView : CommentBaseContentView {
    public CommentView() {
      // Creates the elements declared in the XAML markup.
      InitializeComponent();
    }
  }
}
