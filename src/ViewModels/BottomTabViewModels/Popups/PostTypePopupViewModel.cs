/*
 * Lists the post types a user can create, each with an icon, a localized title and an
 * AnnounceType. It closes the popup with the chosen PostTypeItem as its result, which
 * PostBuilderViewModel casts back and uses to pick the type of the new post.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Drive.Client.Helpers.Localize;
using Drive.Client.Models.EntityModels.Announcement;
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.BottomTabViewModels.Popups
{
    public class PostTypeItem
    {
        public string Icon { get; set; }

        public StringResource Title { get; set; }

        public AnnounceType Type { get; set; }
    }

    /// <summary>
    /// The kinds of post the user can write; the chosen one is the popup's result.
    /// </summary>
    public class PostTypePopupViewModel : PopupBaseViewModel
    {
        /// <summary>
        /// Titles are read through ResourceLoader.Instance once, when the view model is built.
        /// </summary>
        public List<PostTypeItem> PostTypes { get; } = new List<PostTypeItem>
        {
            new PostTypeItem { Icon = "resource://Drive.Client.Resources.Images.name.svg", Title = ResourceLoader.Instance["TextPost"], Type = AnnounceType.Text },
            new PostTypeItem { Icon = "resource://Drive.Client.Resources.Images.photos.svg", Title = ResourceLoader.Instance["PhotoPost"], Type = AnnounceType.Image },
        };

        /// <summary>
        /// The item passed to ClosePopup becomes the popup's result.
        /// </summary>
        public ICommand SelectPostTypesCommand => new Command<PostTypeItem>(item => ClosePopup(item));
    }
}
