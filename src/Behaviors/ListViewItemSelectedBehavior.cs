/*
 * Attached property that turns a ListView's ItemSelected event into a command call with the
 * selected item. Setting the command subscribes one shared static handler, which reads the command
 * back from the sending list each time, so the same handler serves every list.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace Drive.Client.Views.Behaviors
{
    /// <summary>
    /// Attached Command run with the ListView's selected item.
    /// </summary>
    public static class ListViewItemSelectedBehavior
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.CreateAttached("Command", typeof(ICommand), typeof(ListViewItemSelectedBehavior), null,
            propertyChanged: OnCommandChanged);

        public static ICommand GetCommand(BindableObject bindable) => (ICommand)bindable.GetValue(CommandProperty);

        public static void SetCommand(BindableObject bindable, ICommand value) => bindable.SetValue(CommandProperty, value);

        private static void OnCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The cast throws if the property is attached to anything other than a ListView.
            var listView = (ListView)bindable;
            // Unsubscribing first stops a repeated set from adding the handler twice; a null
            // command leaves the list unsubscribed.
            listView.ItemSelected -= OnItemSelected;
            if (newValue != null)
            {
                listView.ItemSelected += OnItemSelected;
            }
        }

        private static void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var listView = (ListView)sender;
            var command = GetCommand(listView);
            // Clearing SelectedItem below raises ItemSelected again with a null item, which this
            // check ignores.
            if (e.SelectedItem != null && command != null && command.CanExecute(e.SelectedItem))
            {
                command.Execute(e.SelectedItem);
                // Cleared, so that the same row can be tapped again.
                listView.SelectedItem = null;
            }
        }
    }
}
