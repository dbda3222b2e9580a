/*
 * Loads one stored request by the id given as navigation data and builds a header, a subheader and
 * a list grouped by vehicle, with one row per registration record; all properties are set first
 * and then announced by one change notification. Tapping a row opens RequestInfoPopupViewModel
 * with the group name and the record as its texts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Drive.Client.Helpers.Localize;
using Drive.Client.Services.Search;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.BottomTabViewModels.Profile.History;
using Drive.Client.ViewModels.Popups;
using Xamarin.Forms;

namespace Drive.Client.ViewModels
{
    public class ReservationStatusItem
    {
        public string GroupName { get; set; }

        public string ReservationNumber { get; set; }

        public string ReservationStatus { get; set; }
    }

    public class ReservationGroup : List<ReservationStatusItem>
    {
        public ReservationGroup(string groupName, IEnumerable<ReservationStatusItem> statuses) : base(statuses)
        {
            GroupName = groupName;
        }

        public string GroupName { get; }
    }

    /// <summary>
    /// The answer to a search by person: the vehicles found, each with its registration records.
    /// </summary>
    public class VehicleDetailViewModel : ViewModelBase
    {
        public string CarHeaderText { get; private set; }

        public string CarSubHeaderText { get; private set; }

        public ImageSource CarImageSource { get; } = "resource://Drive.Client.Resources.Images.ic_image.png";

        public List<ReservationGroup> ReservationStatuses { get; private set; }

        /// <summary>
        /// Each row carries its group's name, so the popup needs no lookup of the group; its text
        /// reads as the date, a colon and the operation, such as "05.03.2019: " followed by the
        /// operation.
        /// </summary>
        public ICommand ItemSelectedCommand => new Command<ReservationStatusItem>(async status =>
            await PopupService.ShowPopupAsync<RequestInfoPopupViewModel>(new[] { new StringResource(status.GroupName), new StringResource($"{status.ReservationNumber}: {status.ReservationStatus}") }));

        public override async Task InitializeAsync(object navigationData)
        {
            var request = await DependencyService.Get<ISearchService>().GetRequestAsync((string)navigationData);
            // Built only to reuse its CountOutput wording for the vehicle count.
            var row = new ResidentRequestViewModel(request);
            CarHeaderText = request.FullName;
            // With a birth date, the localized BornOn format gets the nullable DateOfBirth as its
            // argument; without one, the subheader is the count and then CountOutput, so 3
            // vehicles give "3 " followed by that text.
            CarSubHeaderText = request.DateOfBirth.HasValue
                ? string.Format(ResourceLoader["BornOn"].Value, request.DateOfBirth)
                : $"{request.VehicleCount} {row.CountOutput.Value}";
            ReservationStatuses = request.Vehicles.Select(vehicle =>
            {
                // A null part becomes empty in the interpolation, which leaves a double space in
                // the name.
                string name = $"{vehicle.Number} {vehicle.Brand} {vehicle.Model} {vehicle.Year}";
                // The dots in the format are literal, so every date reads like 05.03.2019 whatever
                // the culture.
                return new ReservationGroup(name, vehicle.Records.Select(record => new ReservationStatusItem { GroupName = name, ReservationNumber = record.Date.ToString("dd.MM.yyyy"), ReservationStatus = record.Operation }));
            }).ToList();
            OnPropertyChanged(string.Empty);
        }
    }
}
