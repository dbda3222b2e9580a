using System.Threading.Tasks;
using Drive.Client.Models.EntityModels.Search;
using Drive.Client.Services.Search;
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;

namespace Drive.Client.ViewModels
{
    /// <summary>
    /// The answer to a search by Polish plate: the vehicle's details.
    /// </summary>
    public class PolandDriveAutoDetailsViewModel : ViewModelBase
    {
        public PolandVehicle Vehicle { get; private set; }

        public override async Task InitializeAsync(object navigationData)
        {
            Vehicle = (await DependencyService.Get<ISearchService>().GetRequestAsync((string)navigationData)).PolandVehicle;
            OnPropertyChanged(nameof(Vehicle));
        }
    }
}
