/*
 * Sets up a calculator view whose two stack lists render currencies and engine types, each item
 * built fresh by a template that gives it its own name scope.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Calculator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CalculatorView : ContentView
    {
        public CalculatorView ()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which assigns the named list fields; before
            // that call they are null.
            _currencies_StackList.ItemTemplate = CreateCurrencyItemTemplate();
            _engineTypes_StackList.ItemTemplate = CreateEngineTypeItemTemplate();
        }

        private static DataTemplate CreateCurrencyItemTemplate() {
            return new DataTemplate(() => {
                var item = new CurrencyStackItem();
                var nameScope = new NameScope();
                // A separate scope per item keeps element names inside each created item from
                // colliding across the repeated items; the engine type template does the same.
                NameScope.SetNameScope(item, nameScope);
                return item;
            });
        }

        private static DataTemplate CreateEngineTypeItemTemplate() {
            return new DataTemplate(() => {
                var item = new EngineTypeStackItem();
                var nameScope = new NameScope();
                NameScope.SetNameScope(item, nameScope);
                return item;
            });
        }
    }
}
