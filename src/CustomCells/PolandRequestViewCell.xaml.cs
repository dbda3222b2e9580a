/*
 * A list cell whose content is declared in XAML and compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.CustomCells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PolandRequestViewCell : ViewCell
    {
        public PolandRequestViewCell()
        {
            // Builds the XAML-declared content; without this call the cell shows nothing.
            InitializeComponent();
        }
    }
}
