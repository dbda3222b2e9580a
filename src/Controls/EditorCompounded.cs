/*
 * Keeps InputText and the Editor's Text in step both ways: setting InputText writes Text, and
 * every text change writes InputText back, which, being TwoWay by default, reaches the bound
 * source. LetterSpacing is passed straight on to CharacterSpacing.
 */
using Xamarin.Forms;

namespace Drive.Client.Controls
{
    /// <summary>
    /// Editor whose text is bound two-way through InputText.
    /// </summary>
    public class EditorCompounded : Editor
    {
        public static readonly BindableProperty InputTextProperty = BindableProperty.Create(nameof(InputText), typeof(string), typeof(EditorCompounded), default(string), BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((Editor)bindable).Text = (string)newValue);

        public static readonly BindableProperty LetterSpacingProperty = BindableProperty.Create(nameof(LetterSpacing), typeof(double), typeof(EditorCompounded), 0.0,
            propertyChanged: (bindable, oldValue, newValue) => ((Editor)bindable).CharacterSpacing = (double)newValue);

        public EditorCompounded()
        {
            // This does not loop: after the first round both values are equal, and a bindable
            // property raises no change for an equal value.
            TextChanged += (sender, e) => InputText = e.NewTextValue;
        }

        public string InputText
        {
            get => (string)GetValue(InputTextProperty);
            set => SetValue(InputTextProperty, value);
        }

        public double LetterSpacing
        {
            get => (double)GetValue(LetterSpacingProperty);
            set => SetValue(LetterSpacingProperty, value);
        }
    }
}
