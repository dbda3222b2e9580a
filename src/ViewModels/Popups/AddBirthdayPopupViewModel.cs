/*
 * Collects an optional day, month and year for the search request passed in as navigation data,
 * and closes with that same request. The request has no date when all three parts are empty and
 * gets the parsed date when it is valid and not in the future. Any other input keeps the popup
 * open with a warning.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using Drive.Client.Models.EntityModels.Search;
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.Popups
{
    /// <summary>
    /// An optional birthday for a search by person; Done gives the request back, with the birthday when one is given.
    /// </summary>
    public class AddBirthdayPopupViewModel : PopupBaseViewModel
    {
        private string _day;
        private string _mounth;
        private string _year;
        private bool _isWarningMessageVisible;

        public SearchRequest SearchByPersonArgs { get; private set; }

        public string Day { get => _day; set => SetProperty(ref _day, value); }

        public string Mounth { get => _mounth; set => SetProperty(ref _mounth, value); }

        public string Year { get => _year; set => SetProperty(ref _year, value); }

        public bool IsWarningMessageVisible { get => _isWarningMessageVisible; set => SetProperty(ref _isWarningMessageVisible, value); }

        public ICommand DoneCommand => new Command(() =>
        {
            // Joining the three parts means only all-empty or null parts count as no birthday; a
            // lone space does not.
            if (string.IsNullOrEmpty(Day + Mounth + Year))
            {
                SearchByPersonArgs.DateOfBirth = null;
                ClosePopup(SearchByPersonArgs);
            }
            else if (DateTime.TryParseExact($"{Day}.{Mounth}.{Year}", "d.M.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime birthday) && birthday <= DateTime.Today)
            {
                // Example: parts 5, 3 and 1990 form "5.3.1990", which d.M.yyyy reads as 5 March
                // 1990. A two-digit year or a date after today leads to the warning instead.
                SearchByPersonArgs.DateOfBirth = birthday;
                ClosePopup(SearchByPersonArgs);
            }
            else
            {
                IsWarningMessageVisible = true;
            }
        });

        public override Task InitializeAsync(object navigationData)
        {
            SearchByPersonArgs = (SearchRequest)navigationData;
            return base.InitializeAsync(navigationData);
        }
    }
}
