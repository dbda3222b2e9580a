/*
 * Builds a page from a two-row grid. The ActionBar sits in the auto-sized top row, MainContent
 * fills the star row below, and popups span both rows on top. Setting either bindable property
 * swaps the old view out of the grid and inserts the new one at a chosen child index, so the
 * drawing order stays bar, content, then popups. The back button first closes the topmost popup
 * through its view model's command, and only without a popup lets the page go back.
 */
using System.Linq;
using Drive.Client.Controls.Popups;
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;

namespace Drive.Client.Views.Base
{
    /// <summary>
    /// A page with an ActionBar above its MainContent, and room for popups over both.
    /// </summary>
    public class ContentPageBaseView : ContentPage
    {
        public static readonly BindableProperty ActionBarProperty = BindableProperty.Create(nameof(ActionBar), typeof(View), typeof(ContentPageBaseView),
            propertyChanged: (bindable, oldValue, newValue) => ((ContentPageBaseView)bindable).Place((View)oldValue, (View)newValue, 0));
        public static readonly BindableProperty MainContentProperty = BindableProperty.Create(nameof(MainContent), typeof(View), typeof(ContentPageBaseView),
            propertyChanged: (bindable, oldValue, newValue) => ((ContentPageBaseView)bindable).Place((View)oldValue, (View)newValue, 1));

        /// <summary>
        /// Row 0 takes the height of the action bar; row 1 takes all remaining space.
        /// </summary>
        private readonly Grid _root = new Grid { RowSpacing = 0, RowDefinitions = { new RowDefinition { Height = GridLength.Auto }, new RowDefinition() } };

        public ContentPageBaseView()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            Content = _root;
        }

        public View ActionBar { get => (View)GetValue(ActionBarProperty); set => SetValue(ActionBarProperty, value); }

        public View MainContent { get => (View)GetValue(MainContentProperty); set => SetValue(MainContentProperty, value); }

        public void ShowPopup(SinglePopupViewBase popup)
        {
            // Spanning both rows and being added after the bar and content puts the popup over
            // both.
            Grid.SetRowSpan(popup, 2);
            _root.Children.Add(popup);
        }

        public void HidePopup(SinglePopupViewBase popup) => _root.Children.Remove(popup);

        protected override bool OnBackButtonPressed()
        {
            // Children keep insertion order, so the last popup is the one drawn on top.
            var popup = _root.Children.OfType<SinglePopupViewBase>().LastOrDefault();
            if (popup?.BindingContext is PopupBaseViewModel popupViewModel)
            {
                popupViewModel.ClosePopupCommand.Execute(null);
                // True consumes the press, so the page stays open while a popup is closed.
                return true;
            }
            return base.OnBackButtonPressed();
        }

        private void Place(View oldView, View newView, int row)
        {
            if (oldView != null)
            {
                _root.Children.Remove(oldView);
            }
            if (newView != null)
            {
                Grid.SetRow(newView, row);
                // Content goes in right after the bar when one exists and at index 0 otherwise;
                // the bar always goes in at 0, so earlier popups stay above both. Example: bar
                // set, then content, gives children [bar, content].
                _root.Children.Insert(row == 1 && ActionBar != null ? 1 : 0, newView);
            }
        }
    }
}
