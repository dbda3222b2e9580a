/*
 * Form state and commands for the customs calculator tab. The two text inputs are validated with a
 * required rule and a positive-number rule, and the pickers start on their first entries.
 * CalculateCommand fetches current exchange rates from the server, passes the parsed numbers and
 * the chosen year to CustomsCalculator, and shows the result in a popup. Server errors end in the
 * error popup instead of a result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Drive.Client.Helpers.Localize;
using Drive.Client.Models.Calculator;
using Drive.Client.Services.Calculator;
using Drive.Client.Services.RequestProvider;
using Drive.Client.Validations;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.Popups;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.BottomTabViewModels.Calculator
{
    /// <summary>
    /// The customs calculator: price and its currency, engine type and volume, year of manufacture.
    /// </summary>
    public class CalculatorViewModel : TabbedViewModelBase
    {
        private Currency _selectedCurrency;
        private EngineTypeItem _selectedEngineType;
        /// <summary>
        /// Defaults to the current year.
        /// </summary>
        private int _year = DateTime.Today.Year;

        public CalculatorViewModel()
        {
            TabHeader = ResourceLoader["Calculator"];
            foreach (var input in new[] { Price, EngineVolume })
            {
                input.Validations.Add(Rules.Required());
                // ParseNumber turns unreadable text into 0, so this rule rejects such text as well
                // as zero and negative numbers.
                input.Validations.Add(new ValidationRule<string>(value => ParseNumber(value) > 0, "NumberRule"));
            }
            // Set through the fields, so no change notification fires during construction. The
            // first entries are UAH and the first EngineType member.
            _selectedCurrency = Currencies[0];
            _selectedEngineType = EngineTypes[0];
        }

        public ValidatableObject<string> Price { get; } = new ValidatableObject<string>();

        public ValidatableObject<string> EngineVolume { get; } = new ValidatableObject<string>();

        /// <summary>
        /// These codes are looked up as keys in the rates dictionary that the server returns.
        /// </summary>
        public List<Currency> Currencies { get; } = new[] { "UAH", "USD", "EUR" }.Select(code => new Currency { Code = code }).ToList();

        public List<EngineTypeItem> EngineTypes { get; } = Enum.GetValues(typeof(EngineType)).Cast<EngineType>()
            .Select(type => new EngineTypeItem { Type = type, Title = ResourceLoader.Instance[type.ToString()] }).ToList();

        public Currency SelectedCurrency
        {
            get => _selectedCurrency;
            // A null selection keeps the current currency.
            set => SetProperty(ref _selectedCurrency, value ?? _selectedCurrency);
        }

        public EngineTypeItem SelectedEngineType
        {
            get => _selectedEngineType;
            set
            {
                SetProperty(ref _selectedEngineType, value ?? _selectedEngineType);
                // The placeholder depends on the engine type, so its change is announced too, even
                // when the type did not change.
                OnPropertyChanged(nameof(EngineVolumePlaceholder));
            }
        }

        public StringResource EngineVolumePlaceholder => ResourceLoader[SelectedEngineType.Type == EngineType.Electric ? "BatteryCapacityUpperCase" : "EngineVolumeUpperCase"];

        public int Year
        {
            get => _year;
            set => SetProperty(ref _year, value);
        }

        public ICommand SelectYearCommand => new Command(async () =>
        {
            // The current year and the 30 years before it, newest first, for 31 values in all.
            var years = Enumerable.Range(0, 31).Select(age => DateTime.Today.Year - age).ToList();
            // Only an int result changes Year; any other result, such as null, leaves it as it is.
            if (await PopupService.ShowPopupAsync<SelectorPopupViewModel>(new SelectorPopupArgs { Title = ResourceLoader["YearOfManufactureUpperCase"], Items = years }) is int year)
            {
                Year = year;
            }
        });

        public ICommand CalculateCommand => new Command(async () =>
        {
            // The single & runs both validations, so both inputs show their errors. With && an
            // invalid price would hide the volume's messages.
            if (!(Price.Validate() & EngineVolume.Validate()))
            {
                return;
            }
            try
            {
                // The rates are fetched anew on every calculation.
                var rates = await DependencyService.Get<IRequestProvider>().GetAsync<Dictionary<string, decimal>>("api/rates");
                // Passes the rate of the chosen currency and the EUR rate, and the current year
                // alongside Year.
                var payments = CustomsCalculator.Calculate(ParseNumber(Price.Value), SelectedEngineType.Type, ParseNumber(EngineVolume.Value), Year, DateTime.Today.Year,
                    rates[SelectedCurrency.Code], rates["EUR"]);
                await PopupService.ShowPopupAsync<CustomsResultPopupViewModel>(new CustomsResult(payments, SelectedCurrency.Code));
            }
            catch (ServiceException exception)
            {
                await ShowErrorAsync(exception.Message);
            }
        });

        /// <summary>
        /// Comma and dot both work as the decimal mark, so " 1,5 " gives 1.5. Text that does not
        /// parse, or null, gives 0.
        /// </summary>
        private static decimal ParseNumber(string value) =>
            decimal.TryParse(value?.Trim().Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number) ? number : 0;
    }
}
