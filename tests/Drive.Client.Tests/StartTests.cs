/*
 * Starts the app and visits each bottom tab in turn, checking the text each one shows and that the
 * page placed in the main view's content switcher is the view bound to the matching view model.
 */
using System;
using System.Collections.Generic;
using Drive.Client.Controls.Switcher;
using Drive.Client.ViewModels.BottomTabViewModels.Bookmark;
using Drive.Client.ViewModels.BottomTabViewModels.Calculator;
using Drive.Client.ViewModels.BottomTabViewModels.Home;
using Drive.Client.ViewModels.BottomTabViewModels.PostBuilder;
using Drive.Client.ViewModels.BottomTabViewModels.Profile;
using Drive.Client.ViewModels.BottomTabViewModels.Search;
using Drive.Client.Views;
using Xamarin.Forms;
using Xunit;

namespace Drive.Client.Tests
{
    public class StartTests
    {
        [Fact]
        public void AppStartsAndEveryBottomTabOpensWithItsViewModel()
        {
            // The start screen already shows the Profile tab header.
            Assert.Contains("Profile", Screen.Start());
            // Home is visited last, after the app has left it; its text Saved differs only in case
            // from the Bookmarks heading.
            var tabs = new List<(string Header, Type ViewModel, string Text)>
            {
                ("Search", typeof(SearchViewModel), "SEARCH BY PERSON"),
                ("New post", typeof(PostBuilderViewModel), "NEW POST"),
                ("Calculator", typeof(CalculatorViewModel), "CUSTOMS CALCULATOR"),
                ("Bookmarks", typeof(BookmarkViewModel), "SAVED"),
                ("Profile", typeof(ProfileViewModel), "YOUR POSTS"),
                ("Home", typeof(HomeViewModel), "Saved"),
            };
            foreach (var (header, viewModel, text) in tabs)
            {
                Assert.Contains(text, Screen.Tap(header));
                // The shown tab is reached through the switcher's grid, whose second child holds
                // the current content.
                var switcher = (ContentSwitcher)((MainView)Phone.Phone.CurrentPage).MainContent;
                var shown = ((ContentView)((Grid)switcher.Content).Children[1]).Content;
                Assert.IsType(viewModel, shown.BindingContext);
                // Views follow their view model's name, e.g. SearchViewModel is shown by
                // SearchView.
                Assert.Equal(viewModel.Name.Replace("ViewModel", "View"), shown.GetType().Name);
            }
        }
    }
}
