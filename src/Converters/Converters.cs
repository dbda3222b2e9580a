/*
 * Small value converters for XAML bindings. Each Convert gives a default result for null or a
 * wrong type instead of throwing. Converters with no meaningful way back throw
 * NotSupportedException from ConvertBack, so they suit one-way bindings only.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Drive.Client.Converters
{
    public class BoolToGenericObjectConverter<T> : IValueConverter
    {
        public T TrueObject { get; set; }

        public T FalseObject { get; set; }

        /// <summary>
        /// Anything other than true, including null, gives FalseObject.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is bool flag && flag ? TrueObject : FalseObject;

        /// <summary>
        /// Only a value equal to TrueObject converts back to true, so a value matching neither
        /// object becomes false.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Equals(value, TrueObject);
    }

    public class GenericValueToBoolConverter<T> : IValueConverter
    {
        public T TargetValue { get; set; }

        /// <summary>
        /// A null value or one of another type gives false; example: with TargetValue 2 as int, the
        /// int 2 gives true but the long 2 gives false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is T typed && Equals(typed, TargetValue);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    public class UpperCaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value?.ToString().ToUpper();

        /// <summary>
        /// Returns the text unchanged; the original casing cannot be recovered.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }

    public class ReverseBoolConverter : IValueConverter
    {
        /// <summary>
        /// Null and non-bool values count as false, so they convert to true in both directions.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool flag && flag);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => !(value is bool flag && flag);
    }

    public class FirstElementFromCollectionConverter : IValueConverter
    {
        /// <summary>
        /// Cast&lt;object&gt; reads any non-generic IEnumerable; an empty collection or a value
        /// that is not a collection gives null.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => (value as IEnumerable)?.Cast<object>().FirstOrDefault();

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    public class StringToBoolConverter : IValueConverter
    {
        /// <summary>
        /// Only null, the empty string and non-string values give false; whitespace gives true.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => !string.IsNullOrEmpty(value as string);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    public class StringUrlToUrlImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// Only an absolute URI yields an image source; a relative path or null gives null, so no
        /// image is shown.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            Uri.TryCreate(value as string, UriKind.Absolute, out Uri uri) ? new UriImageSource { Uri = uri } : null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
