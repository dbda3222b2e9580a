using Xamarin.Forms.Xaml;

namespace Drive.Client.Views.Posts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AtatchedNewPostMediaStackItem
    {
        /// <summary>
        /// An image attached to a new post; selecting it takes it off the post.
        /// </summary>
        public AtatchedNewPostMediaStackItem()
        {
            InitializeComponent();
        }
    }
}
