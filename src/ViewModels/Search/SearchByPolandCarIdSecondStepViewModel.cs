/*
 * Reuses one MainInput for two values and tells them apart by whether Request.Vin is still null;
 * TryParseDate is both the date field's validation rule and the parser that turns the accepted
 * text into Request.Date.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Drive.Client.Validations;

namespace Drive.Client.ViewModels.Search
{
    /// <summary>
    /// The VIN, then the date of first registration; then the request.
    /// </summary>
    public class SearchByPolandCarIdSecondStepViewModel : SearchStepViewModelBase
    {
        public SearchByPolandCarIdSecondStepViewModel()
        {
            // Exactly 17 characters, each a digit or an uppercase letter other than I, O and Q.
            NextInput("EnterVin", "VinUpperCase", Rules.Required(), Rules.Matches("^[A-HJ-NPR-Z0-9]{17}$", "VinRule"));
        }

        /// <summary>
        /// Accepts only the exact form dd.MM.yyyy, such as 05.03.2019, after trimming; a future
        /// date or null input gives false.
        /// </summary>
        public static bool TryParseDate(string value, out DateTime date) =>
            DateTime.TryParseExact(value?.Trim(), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date) && date <= DateTime.Today;

        protected override async Task NextStepAsync()
        {
            if (Request.Vin == null)
            {
                Request.Vin = MainInput.Value.Trim().ToUpperInvariant();
                NextInput("EnterFirstRegistrationDate", "DateUpperCase", Rules.Required(), new ValidationRule<string>(value => TryParseDate(value, out _), "DateRule"));
                return;
            }
            TryParseDate(MainInput.Value, out DateTime date);
            Request.Date = date;
            await SearchService.SearchByPolandCarIdAsync(Request);
            await RequestTakenAsync();
        }
    }
}
