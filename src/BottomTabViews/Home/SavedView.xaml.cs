/*
 * Content view whose layout comes entirely from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Drive.Client.Controls;

namespace Drive.Client.Views.BottomTabViews.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SavedView : ContentView
    {
		public SavedView()
		{
			// Builds the XAML-declared controls, so it must run before any named element is used.
			InitializeComponent ();
		}
	}
}
