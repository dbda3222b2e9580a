/*
 * Code-behind for a XAML-compiled view that only loads its markup in the constructor.
 */
using Drive.Client.Models;
using FFImageLoading.Transformations;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.BottomTabViews.Profile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProfileView : ContentView
	{
        public ProfileView ()
		{
			// Builds the controls declared in the XAML; named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
