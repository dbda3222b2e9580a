/*
 * Turns selecting the new-post tab into a type choice. A signed-in user gets the post-type popup,
 * and a chosen type opens NewPostViewModel with that AnnounceType.
 */
using Drive.Client.Helpers;
using Drive.Client.ViewModels.Base;
using Drive.Client.ViewModels.BottomTabViewModels.Popups;
using Drive.Client.ViewModels.Posts;

namespace Drive.Client.ViewModels.BottomTabViewModels.PostBuilder
{
    public class PostBuilderViewModel : TabbedViewModelBase
    {
        /// <summary>
        /// Set while the popup is open, so selecting the tab again does not stack a second popup.
        /// </summary>
        private bool _isChoosingType;

        public PostBuilderViewModel()
        {
            TabHeader = ResourceLoader["NewPost"];
        }

        /// <summary>
        /// A signed-in user chooses the type of the new post.
        /// </summary>
        public override async void OnSelected()
        {
            if (!Settings.IsSignedIn || _isChoosingType)
            {
                return;
            }
            _isChoosingType = true;
            var postType = await PopupService.ShowPopupAsync<PostTypePopupViewModel>() as PostTypeItem;
            // Cleared whether or not a type was chosen, so the next selection of the tab asks
            // again.
            _isChoosingType = false;
            if (postType != null)
            {
                await NavigationService.NavigateToAsync<NewPostViewModel>(postType.Type);
            }
        }
    }
}
