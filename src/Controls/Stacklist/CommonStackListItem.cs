/*
 * Base view for StackList items, carrying the selection flags that StackList reads and writes.
 * StackList adds a tap only to items whose IsSelectable is true, and sets IsSelected on every item
 * after each render and each change of its SelectedItem. By default a change of IsSelected dims an
 * unselected item to 60% opacity.
 */
using Xamarin.Forms;

namespace Drive.Client.Controls.Stacklist
{
    public class CommonStackListItem : ContentView
    {
        public static readonly BindableProperty IsSelectableProperty = BindableProperty.Create(nameof(IsSelectable), typeof(bool), typeof(CommonStackListItem), true);
        public static readonly BindableProperty IsOnSelectionVisualChangesEnabledProperty = BindableProperty.Create(nameof(IsOnSelectionVisualChangesEnabled), typeof(bool), typeof(CommonStackListItem), true);
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(CommonStackListItem), false,
            propertyChanged: (bindable, oldValue, newValue) => ((CommonStackListItem)bindable).OnIsSelectedChanged());

        public bool IsSelectable { get => (bool)GetValue(IsSelectableProperty); set => SetValue(IsSelectableProperty, value); }
        public bool IsOnSelectionVisualChangesEnabled { get => (bool)GetValue(IsOnSelectionVisualChangesEnabledProperty); set => SetValue(IsOnSelectionVisualChangesEnabledProperty, value); }
        public bool IsSelected { get => (bool)GetValue(IsSelectedProperty); set => SetValue(IsSelectedProperty, value); }

        /// <summary>
        /// Subclasses can override this to show selection their own way; with visual changes
        /// disabled, Opacity is left as it is.
        /// </summary>
        protected virtual void OnIsSelectedChanged()
        {
            if (IsOnSelectionVisualChangesEnabled)
            {
                // Example: selected gives 1, unselected gives .6.
                Opacity = IsSelected ? 1 : .6;
            }
        }
    }
}
