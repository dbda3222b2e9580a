/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.PostBuilder {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PostBuilderView : ContentView {
        public PostBuilderView() {
            // Builds the layout declared in the paired XAML; named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
