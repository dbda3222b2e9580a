/*
 * Code-behind whose constructor builds its XAML-declared layout, compiled at build time rather
 * than parsed at runtime.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectorPopupView
    {
        public SelectorPopupView()
        {
            // Elements named in the XAML are only usable after this call assigns them.
            InitializeComponent();
        }
    }
}
