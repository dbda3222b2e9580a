using Drive.Client.Services.Navigation;
using Drive.Client.Services.Popups;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

namespace Drive.Client
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            DependencyService.Register<INavigationService, NavigationService>();
            DependencyService.Register<IPopupService, PopupService>();
        }

        protected override async void OnStart()
        {
            await DependencyService.Get<INavigationService>().InitializeAsync();
        }
    }
}
