/*
 * Backs a list cell whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.CustomCells
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ResidentRequestViewCell : ViewCell
	{
		public ResidentRequestViewCell()
		{
			// Builds the XAML-declared views into this cell.
			InitializeComponent();
		}
	}
}
