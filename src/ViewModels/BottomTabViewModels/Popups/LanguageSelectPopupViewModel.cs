/*
 * Offers a fixed list of languages in a popup. Choosing one sets the resource loader's culture and
 * closes the popup with that Language as its result.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Input;
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.BottomTabViewModels.Popups
{
    /// <summary>
    /// One choice in the list: a title written in its own language and the culture to apply.
    /// </summary>
    public class Language
    {
        public string Title { get; set; }

        public CultureInfo Culture { get; set; }
    }

    /// <summary>
    /// Choosing a language switches every text of the app to it.
    /// </summary>
    public class LanguageSelectPopupViewModel : PopupBaseViewModel
    {
        public List<Language> Languages { get; } = new List<Language>
        {
            new Language { Title = "English", Culture = new CultureInfo("en") },
            new Language { Title = "Українська", Culture = new CultureInfo("uk") },
        };

        public ICommand SelectLanguageCommand => new Command<Language>(language =>
        {
            // The culture is set before the popup closes, so the new language is already in effect
            // when the caller resumes.
            ResourceLoader.SetCulture(language.Culture);
            ClosePopup(language);
        });
    }
}
