/*
 * Code-behind for a page whose XAML is compiled at build time; the constructor only loads that
 * markup.
 */
using Drive.Client.ViewModels.Base;

using Xamarin.Forms.Xaml;
using Drive.Client.Views.Base;

namespace Drive.Client.Views.Posts {

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewPostView : ContentPageBaseView {

        public NewPostView() {
            // Builds the controls declared in the XAML, so none of them exist before this call.
            InitializeComponent();
        }
    }
}
