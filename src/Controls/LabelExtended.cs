/*
 * Label whose LetterSpacing copies each new value into the built-in CharacterSpacing. The default
 * 0 raises no change, so CharacterSpacing keeps its own default until a value is set.
 */
using Xamarin.Forms;

namespace Drive.Client.Controls
{
    public class LabelExtended : Label
    {
        public static readonly BindableProperty LetterSpacingProperty = BindableProperty.Create(nameof(LetterSpacing), typeof(double), typeof(LabelExtended), 0.0,
            propertyChanged: (bindable, oldValue, newValue) => ((Label)bindable).CharacterSpacing = (double)newValue);

        public double LetterSpacing
        {
            get => (double)GetValue(LetterSpacingProperty);
            set => SetValue(LetterSpacingProperty, value);
        }
    }
}
