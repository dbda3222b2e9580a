/*
 * Builds the media post view's layout from its XAML, compiled ahead of time, on a
 * PostBaseContentView base.
 */
using Drive.Client.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Templates.ViewCells.Post.Content {
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class MediaPostView : PostBaseContentView {
    public MediaPostView() {
      // Creates the elements declared in the XAML markup.
      InitializeComponent();
    }
  }
}
