/*
 * Display converters that take text and culture from ResourceLoader.Instance. Dates use the
 * culture last set through ResourceLoader.SetCulture rather than the binding's culture argument.
 * The vehicle word is picked by count, and a StringResource is shown through its current Value.
 */
using System;
using System.Globalization;
using Drive.Client.Helpers.Localize;
using Xamarin.Forms;

namespace Drive.Client.Converters
{
    /// <summary>
    /// A date as its month and year, in the app's language.
    /// </summary>
    public class DateFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is DateTime date ? date.ToString("MMM yyyy", ResourceLoader.Instance.Culture) : null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// The word for a count of vehicles, with the plural form that the count takes.
    /// </summary>
    public class VechicalCountConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Convert.ToInt32 turns null into 0.
            int count = System.Convert.ToInt32(value);
            int lastTwo = count % 100, last = count % 10;
            // Examples: 1, 21, 101 give VehicleOne; 2, 3, 24 give VehicleFew; 0, 5, 11, 12, 14
            // give VehicleMany; negative counts always give VehicleMany.
            string key = last == 1 && lastTwo != 11 ? "VehicleOne" : last >= 2 && last <= 4 && (lastTwo < 12 || lastTwo > 14) ? "VehicleFew" : "VehicleMany";
            // Returns the StringResource object, whose Value holds the text in the current
            // language.
            return ResourceLoader.Instance[key];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    public class SelectorPopupItemTitleConverter : IValueConverter
    {
        /// <summary>
        /// A StringResource gives its text in the current language; any other value gives its
        /// ToString, and null stays null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is StringResource resource ? resource.Value : value?.ToString();

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
