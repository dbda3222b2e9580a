/*
 * Entry with one extra bindable double, LetterSpacingPlaceholder, defaulting to 0; the class
 * itself only stores the value and does not apply it.
 */
using Xamarin.Forms;

namespace Drive.Client.Controls
{
    public class EntryExtended : Entry
    {
        public static readonly BindableProperty LetterSpacingPlaceholderProperty = BindableProperty.Create(nameof(LetterSpacingPlaceholder), typeof(double), typeof(EntryExtended), 0.0);

        public double LetterSpacingPlaceholder
        {
            get => (double)GetValue(LetterSpacingPlaceholderProperty);
            set => SetValue(LetterSpacingPlaceholderProperty, value);
        }
    }
}
