/*
 * Code-behind for a XAML page based on ContentPageBaseView; the constructor only builds its
 * declared layout.
 */
using Drive.Client.Views.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PolandDriveAutoDetailsView : Base.ContentPageBaseView
	{
		public PolandDriveAutoDetailsView()
		{
			// Creates the controls declared in the XAML, which is compiled at build time.
			InitializeComponent();
		}
	}
}
