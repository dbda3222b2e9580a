using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Calculator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalculatorView : ContentView
    {
        public CalculatorView ()
        {
            // Builds the layout from compiled XAML; named elements stay null until then.
            InitializeComponent();
        }
    }
}
