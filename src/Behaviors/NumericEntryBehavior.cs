/*
 * Strips every non-digit character from an Entry's text as it changes. Writing Text in the handler
 * raises TextChanged again, but that second pass finds only digits and writes nothing.
 */
using System.Linq;
using Xamarin.Forms;

namespace Drive.Client.Behaviors
{
    /// <summary>
    /// Keeps digits only in the entry.
    /// </summary>
    public class NumericEntryBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(bindable);
        }

        private static void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            string digits = new string((e.NewTextValue ?? string.Empty).Where(char.IsDigit).ToArray());
            // Example: "12a3" becomes "123". Null counts as empty, so nothing is written;
            // char.IsDigit also keeps digits of other scripts.
            if (digits != (e.NewTextValue ?? string.Empty))
            {
                ((Entry)sender).Text = digits;
            }
        }
    }
}
