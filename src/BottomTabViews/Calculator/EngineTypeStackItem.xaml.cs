/*
 * Code-behind that only loads this stack item's XAML, compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Calculator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EngineTypeStackItem
    {
        public EngineTypeStackItem()
        {
            InitializeComponent();
        }
    }
}
