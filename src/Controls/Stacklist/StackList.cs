/*
 * Renders a non-virtualised list: every item of ItemsSource gets its own view from ItemTemplate,
 * stacked in this layout. Any change of the source, of the template, or of an observable source's
 * contents clears and rebuilds all views, then reapplies selection. SelectedItem is two-way:
 * tapping a selectable item sets it, and setting it from outside marks the matching item.
 */
using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Drive.Client.Controls.Stacklist
{
    /// <summary>
    /// Lays out a view per item of ItemsSource; tapping a selectable CommonStackListItem makes its item the SelectedItem.
    /// </summary>
    public class StackList : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(StackList),
            propertyChanged: (bindable, oldValue, newValue) => ((StackList)bindable).OnItemsSourceChanged((IEnumerable)oldValue, (IEnumerable)newValue));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(StackList),
            propertyChanged: (bindable, oldValue, newValue) => ((StackList)bindable).Render());
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(StackList), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((StackList)bindable).UpdateSelection());

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }

        private void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            // Unhooking the replaced collection stops its later changes from rebuilding this list.
            if (oldItems is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= OnCollectionChanged;
            }
            if (newItems is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += OnCollectionChanged;
            }
            Render();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Render();

        private void Render()
        {
            // Each rebuild makes new views, so any state held in the old views is dropped; with a
            // null source or template the list stays empty.
            Children.Clear();
            if (ItemsSource == null || ItemTemplate == null)
            {
                return;
            }
            foreach (object item in ItemsSource)
            {
                // A DataTemplateSelector picks a template per item; a plain DataTemplate is used
                // as is.
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                var view = (View)template.CreateContent();
                view.BindingContext = item;
                if (view is CommonStackListItem stackItem && stackItem.IsSelectable)
                {
                    // The foreach variable is fresh on each pass, so every tap selects its own
                    // row's item.
                    view.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectedItem = item) });
                }
                Children.Add(view);
            }
            // Needed because new views start unselected even when SelectedItem is already set.
            UpdateSelection();
        }

        private void UpdateSelection()
        {
            foreach (var child in Children)
            {
                if (child is CommonStackListItem stackItem)
                {
                    // Uses the items' own Equals, which is reference equality unless overridden; a
                    // SelectedItem matching no item leaves every item unselected.
                    stackItem.IsSelected = Equals(child.BindingContext, SelectedItem);
                }
            }
        }
    }
}
