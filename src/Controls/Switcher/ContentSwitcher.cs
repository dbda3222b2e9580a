/*
 * Shows a tab strip and one tab's content. Each TabbedViewModelBase in ContentItemSource gets a
 * tappable header bound to its TabHeader.Value; the view for the selected index is created once
 * from the view model's RelativeViewType, cached per view model, and shown below the headers.
 * Every time a tab is shown its OnSelected runs, including on a repeat tap of the current header.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;

namespace Drive.Client.Controls.Switcher
{
    /// <summary>
    /// Shows a header for each tab view model of ContentItemSource and the view of the selected one.
    /// </summary>
    public class ContentSwitcher : ContentView
    {
        public static readonly BindableProperty ContentItemSourceProperty = BindableProperty.Create(nameof(ContentItemSource), typeof(IEnumerable), typeof(ContentSwitcher),
            propertyChanged: (bindable, oldValue, newValue) => ((ContentSwitcher)bindable).RenderHeaders());
        public static readonly BindableProperty SelectedContentItemIndexProperty = BindableProperty.Create(nameof(SelectedContentItemIndex), typeof(int), typeof(ContentSwitcher), 0, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((ContentSwitcher)bindable).ShowSelected());

        private readonly StackLayout _headers = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center, Spacing = 20, Padding = new Thickness(0, 10) };
        private readonly ContentView _selectedContent = new ContentView();
        /// <summary>
        /// Keyed by view model, so returning to a tab reuses its view; entries are kept after
        /// ContentItemSource changes.
        /// </summary>
        private readonly Dictionary<TabbedViewModelBase, View> _views = new Dictionary<TabbedViewModelBase, View>();

        public ContentSwitcher()
        {
            var grid = new Grid { RowSpacing = 0, RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition() } };
            grid.Children.Add(_headers, 0, 0);
            grid.Children.Add(_selectedContent, 0, 1);
            Content = grid;
        }

        public IEnumerable ContentItemSource { get => (IEnumerable)GetValue(ContentItemSourceProperty); set => SetValue(ContentItemSourceProperty, value); }
        public int SelectedContentItemIndex { get => (int)GetValue(SelectedContentItemIndexProperty); set => SetValue(SelectedContentItemIndexProperty, value); }

        /// <summary>
        /// Built fresh on each read; entries of other types are dropped, so indexes count only tab
        /// view models.
        /// </summary>
        private List<TabbedViewModelBase> Items => ContentItemSource?.OfType<TabbedViewModelBase>().ToList() ?? new List<TabbedViewModelBase>();

        private void RenderHeaders()
        {
            _headers.Children.Clear();
            var items = Items;
            for (int index = 0; index < items.Count; index++)
            {
                // A for loop's index is shared by all closures; without this copy every header
                // would select items.Count.
                int tabIndex = index;
                var header = new LabelExtended { FontSize = 13, BindingContext = items[index] };
                header.SetBinding(Label.TextProperty, "TabHeader.Value");
                header.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Select(tabIndex)) });
                _headers.Children.Add(header);
            }
            // After the source changes, this shows the current index's view from the new list.
            ShowSelected();
        }

        /// <summary>
        /// Tapping the header of the tab that is already shown selects it again.
        /// </summary>
        private void Select(int index)
        {
            if (index == SelectedContentItemIndex)
            {
                // Setting the property to its current value raises no change, so ShowSelected is
                // called directly to rerun OnSelected.
                ShowSelected();
            }
            // For a new index this assignment alone runs ShowSelected through the property's
            // callback.
            SelectedContentItemIndex = index;
        }

        private void ShowSelected()
        {
            var items = Items;
            // An index out of range, such as 0 while there are no items, leaves headers and
            // content as they are.
            if (SelectedContentItemIndex < 0 || SelectedContentItemIndex >= items.Count)
            {
                return;
            }
            var item = items[SelectedContentItemIndex];
            // Headers are built in item order, so header i belongs to item i; only the selected
            // one is bold.
            for (int index = 0; index < _headers.Children.Count; index++)
            {
                ((Label)_headers.Children[index]).FontAttributes = index == SelectedContentItemIndex ? FontAttributes.Bold : FontAttributes.None;
            }
            if (!_views.TryGetValue(item, out View view))
            {
                // RelativeViewType must derive from View and have a public parameterless
                // constructor, or this throws.
                view = (View)System.Activator.CreateInstance(item.RelativeViewType);
                view.BindingContext = item;
                _views[item] = view;
            }
            _selectedContent.Content = view;
            item.OnSelected();
        }
    }
}
