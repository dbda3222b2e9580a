/*
 * Tests the post feed, the checks on new posts, and post removal through Screen, starting either
 * from a seeded state file or from a freshly registered user. Also checks the server's author rule
 * by calling its HTTP API directly.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Json;
using Xunit;

namespace Drive.Client.Tests
{
    public class PostTests
    {
        /// <summary>
        /// Seeds two posts. The older one is a text post with one comment, stored under the JSON
        /// key comment that Comment.Text maps to. The newer one is an image post with no Comments
        /// key.
        /// </summary>
        private const string Feed = @"{ ""Posts"": [
            { ""Id"": ""p1"", ""AuthorName"": ""olena"", ""Created"": ""2026-01-02T10:00:00"", ""AnnounceBody"": { ""Type"": ""Text"", ""Text"": ""Older text post"", ""MediaUrls"": [] },
              ""Comments"": [ { ""AuthorName"": ""andrii"", ""Created"": ""2026-01-03T09:00:00"", ""comment"": ""Nice one"" } ] },
            { ""Id"": ""p2"", ""AuthorName"": ""andrii"", ""Created"": ""2026-02-01T10:00:00"", ""AnnounceBody"": { ""Type"": ""Image"", ""Text"": ""Newer photo post"", ""MediaUrls"": [ ""http://127.0.0.1:1/api/media/car"" ] } } ] }";

        [Fact]
        public void FeedShowsPostsNewestFirstWithTheirImagesAndComments()
        {
            string feed = Screen.Start(Screen.StartServer(Feed));
            Assert.True(feed.IndexOf("Newer photo post") < feed.IndexOf("Older text post"), feed);
            Assert.Contains("(image car)", feed);
            // No one on this new server holds a token, so IsOwn is false for both posts and the
            // own-post menu is absent.
            Assert.DoesNotContain("•••", feed);

            var console = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            // Tapping an image prints the URL it opens, so console output is captured around the
            // tap.
            Screen.Tap("image car");
            Console.SetOut(console);
            Assert.Contains("opens http://127.0.0.1:1/api/media/car", printed.ToString());

            string comments = Screen.Tap("Older text post");
            Assert.Contains("CommentsView", comments);
            // Comment times render as day.month.year hour:minute.
            Assert.Contains("andrii 03.01.2026 09:00 | Nice one", comments);
            // The image post has no Comments in the seed, so its list keeps the empty default and
            // its comment view shows the empty message.
            Assert.Contains("No comments yet", Screen.Back() + Screen.Tap("Newer photo post"));
        }

        [Fact]
        public void NewPostsAreSentOnlyWhileValidAndTopTheFeed()
        {
            Screen.Register(Screen.NewName());
            Screen.Tap("New post");
            Screen.Tap("^Text$");
            Assert.Contains("NewPostView", Screen.Tap("checked"));
            Screen.Type("Text: ", "  ");
            // Text made only of spaces is refused just like no text, so the view stays open.
            Assert.Contains("NewPostView", Screen.Tap("checked"));
            Screen.Type("Text: ", "First words");
            Assert.Contains("First words", Screen.Tap("checked"));

            Screen.Tap("New post");
            Screen.Tap("Photo");
            Screen.Type("Text: ", "My car");
            Assert.Contains("NewPostView", Screen.Tap("checked"));
            string image = Path.GetTempFileName() + ".png";
            File.WriteAllBytes(image, new byte[] { 1, 2, 3 });
            // Each PHOTO tap reads one file path from console input, so two lines give two picks
            // of the same file.
            Console.SetIn(new StringReader(image + "\n" + image + "\n"));
            Screen.Tap("PHOTO");
            Assert.Contains(Path.GetFileName(image), Screen.Tap("PHOTO"));
            Screen.Tap(Path.GetFileName(image));
            Screen.Tap(Path.GetFileName(image));
            Assert.Contains("NewPostView", Screen.Tap("checked"));
            Console.SetIn(new StringReader(image));
            Screen.Tap("PHOTO");
            string feed = Screen.Tap("checked");
            // The server lists posts newest first, so the photo post comes above the text post
            // made before it.
            Assert.True(feed.IndexOf("My car") >= 0 && feed.IndexOf("My car") < feed.IndexOf("First words"), feed);
        }

        [Fact]
        public void OwnPostsAreRemovedByTheirAuthorOnly()
        {
            Screen.Register(Screen.NewName());
            Screen.Tap("New post");
            Screen.Tap("^Text$");
            Screen.Type("Text: ", "To be removed");
            Screen.Tap("checked");
            Screen.Tap("•••");
            Assert.Contains("To be removed", Screen.Tap("Cancel"));
            Screen.Tap("•••");
            Assert.DoesNotContain("To be removed", Screen.Tap("REMOVE"));

            var client = new HttpClient { BaseAddress = new Uri(Screen.ServerUrl) };
            // Each name is registered over HTTP. TokenResult reads the token here, and the new
            // post's id below, because the JSON reader matches property names ignoring case.
            string Token(string name) => client.PostAsJsonAsync("api/account/register", new { userName = name, password = "secret1" }).Result.Content.ReadFromJsonAsync<TokenResult>().Result.Token;
            client.DefaultRequestHeaders.Add("Authorization", "Bearer " + Token(Screen.NewName()));
            var post = client.PostAsJsonAsync("api/posts", new { type = "Text", text = "Not yours" }).Result.Content.ReadFromJsonAsync<TokenResult>().Result;
            // The first user's header is removed so the delete is sent as the second user.
            client.DefaultRequestHeaders.Remove("Authorization");
            client.DefaultRequestHeaders.Add("Authorization", "Bearer " + Token(Screen.NewName()));
            var refused = client.DeleteAsync("api/posts/" + post.Id).Result;
            // The server finds the post but the caller is not its author, so it answers 403 with
            // its message.
            Assert.Equal(403, (int)refused.StatusCode);
            Assert.Contains("Only its author", refused.Content.ReadAsStringAsync().Result);
        }

        private class TokenResult
        {
            public string Token { get; set; }

            public string Id { get; set; }
        }
    }
}
