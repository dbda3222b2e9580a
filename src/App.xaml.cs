/*
 * Sets up the application: it loads its XAML, registers one implementation per service interface
 * with the Xamarin.Forms DependencyService, and on start hands control to the navigation service.
 * The registrations must run in the constructor, before OnStart, because OnStart resolves the
 * navigation service from that same container.
 */
using Drive.Client.Services.Announcement;
using Drive.Client.Services.Identity;
using Drive.Client.Services.Navigation;
using Drive.Client.Services.Popups;
using Drive.Client.Services.RequestProvider;
using Drive.Client.Services.Search;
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

            // Register stores a type, not an object; Get then returns one shared instance per
            // interface by default.
            DependencyService.Register<INavigationService, NavigationService>();
            DependencyService.Register<IPopupService, PopupService>();
            DependencyService.Register<IRequestProvider, RequestProvider>();
            DependencyService.Register<IIdentityService, IdentityService>();
            DependencyService.Register<ISearchService, SearchService>();
            DependencyService.Register<IAnnounceService, AnnounceService>();
        }

        protected override async void OnStart()
        {
            await DependencyService.Get<INavigationService>().InitializeAsync();
        }
    }
}
