/*
 * Code-behind for a XAML content view that only loads its compiled markup.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchByPersonView : ContentView
    {
        public SearchByPersonView()
        {
            // Creates the XAML-declared elements, which stay null until this runs.
            InitializeComponent();
        }
    }
}
