/*
 * Code-behind for a XAML-compiled partial class whose constructor only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.CustomCells
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CognitiveRequestViewCell
    {
        public CognitiveRequestViewCell()
        {
            // Builds the controls declared in the XAML; without this call the cell has no content.
            InitializeComponent();
        }
    }
}
