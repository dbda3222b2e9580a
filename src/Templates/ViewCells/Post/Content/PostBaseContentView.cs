/*
 * Builds in code the layout that post and comment rows share: a horizontal header with author and
 * time, above a body slot that takes whatever view MainContent holds. The base constructor fills
 * the header first, so subclasses such as the post row can append controls after it. All bindings
 * are by property name against the row's BindingContext: AuthorName and Created, and for posts
 * also IsOwnPost and ShowPostFunctionsCommand.
 */
using Drive.Client.Controls;
using Xamarin.Forms;

namespace Drive.Client.Views.Templates.ViewCells.Post.Content
{
    /// <summary>
    /// A post's author and time above its MainContent; its own posts offer their functions.
    /// </summary>
    public class PostBaseContentView : PostContentViewBase
    {
        public PostBaseContentView()
        {
            // EndAndExpand pushes the dots to the right end of the header, after the author and
            // time.
            var functions = new LabelExtended { Text = "•••", HorizontalOptions = LayoutOptions.EndAndExpand, TextColor = Color.FromHex("#808080") };
            // Shown only while the row's IsOwnPost is true, so only the user's own posts offer the
            // functions.
            functions.SetBinding(IsVisibleProperty, "IsOwnPost");
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowPostFunctionsCommand");
            functions.GestureRecognizers.Add(tap);
            Header.Children.Add(functions);
        }
    }

    /// <summary>
    /// A comment's author and time above its MainContent.
    /// </summary>
    public class CommentBaseContentView : PostContentViewBase
    {
    }

    public abstract class PostContentViewBase : ContentView
    {
        /// <summary>
        /// Changing MainContent swaps Body.Content directly, and setting it to null empties the
        /// body.
        /// </summary>
        public static readonly BindableProperty MainContentProperty = BindableProperty.Create(nameof(MainContent), typeof(View), typeof(PostContentViewBase),
            propertyChanged: (bindable, oldValue, newValue) => ((PostContentViewBase)bindable).Body.Content = (View)newValue);

        protected PostContentViewBase()
        {
            var author = new LabelExtended { FontSize = 13, TextColor = Color.FromHex("#2C3E50") };
            author.SetBinding(Label.TextProperty, "AuthorName");
            var created = new LabelExtended { FontSize = 11, TextColor = Color.FromHex("#808080") };
            created.SetBinding(Label.TextProperty, "Created", stringFormat: "{0:dd.MM.yyyy HH:mm}");
            Header.Children.Add(author);
            Header.Children.Add(created);
            // Header and Body already exist here, because property initializers run before the
            // constructor body.
            Content = new StackLayout { Spacing = 5, Padding = new Thickness(0, 10), Children = { Header, Body } };
        }

        public View MainContent { get => (View)GetValue(MainContentProperty); set => SetValue(MainContentProperty, value); }

        protected StackLayout Header { get; } = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(10, 0), Spacing = 10 };

        private ContentView Body { get; } = new ContentView();
    }
}
