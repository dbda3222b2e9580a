/*
 * Picks a list cell template for each post view model: a text cell when the post's announce body
 * type is Text, and a media cell for any other type.
 */
using Drive.Client.ViewModels.BottomTabViewModels.Home.Post;
using Drive.Client.Views.Templates.TemplateSelectors.ViewCells.Post;
using Xamarin.Forms;

namespace Drive.Client.Views.Templates.TemplateSelectors
{
    public class HomePostTemplateSelector : DataTemplateSelector
    {
        private readonly DataTemplate _textPost;
        private readonly DataTemplate _mediaPost;
        
        /// <summary>
        /// Both templates are built once here and reused for every item, so selecting a template
        /// allocates nothing new.
        /// </summary>
        public HomePostTemplateSelector()
        {
            _textPost = new DataTemplate(typeof(TextPostViewCell));
            _mediaPost = new DataTemplate(typeof(MediaPostViewCell));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Items that are not post view models get no template.
            if (!(item is PostBaseViewModel itemViewModel))
            {
                return null;
            }

            return itemViewModel.Post.AnnounceBody.Type != Enums.AnnounceBodyType.Text
                ? _mediaPost
                : _textPost;
        }
    }
}
