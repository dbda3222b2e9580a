/*
 * Every server call funnels through SendAsync, which adds the bearer token, sends the request, and
 * turns the reply into a typed result or a ServiceException. GetAsync sends no body, PostAsync
 * sends JSON, PostFileAsync sends raw image bytes, and DeleteAsync discards the reply. One
 * HttpClient lives as long as the provider, so the base address is read once and every relative
 * path such as "api/posts" resolves against it.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Drive.Client.Helpers;
using Drive.Client.Helpers.Localize;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Drive.Client.Services.RequestProvider
{
    /// <summary>
    /// The server's message when it refuses a request, or the app's when the server cannot be reached.
    /// </summary>
    public class ServiceException : Exception
    {
        public ServiceException(string message) : base(message)
        {
        }
    }

    public interface IRequestProvider
    {
        Task<TResult> GetAsync<TResult>(string path);

        Task<TResult> PostAsync<TResult>(string path, object data);

        Task<TResult> PostFileAsync<TResult>(string path, string filePath);

        Task DeleteAsync(string path);
    }

    /// <summary>
    /// JSON over HTTP to the server whose address the setting DRIVE_API_URL gives (default http://127.0.0.1:5080/),
    /// with the signed-in user's bearer token.
    /// </summary>
    public class RequestProvider : IRequestProvider
    {
        /// <summary>
        /// A registered HttpMessageHandler replaces the default one when present. The environment
        /// variable is read only when the provider is built.
        /// </summary>
        private readonly HttpClient _client = new HttpClient(DependencyService.Get<HttpMessageHandler>() ?? new HttpClientHandler())
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("DRIVE_API_URL") ?? "http://127.0.0.1:5080/"),
        };

        public Task<TResult> GetAsync<TResult>(string path) => SendAsync<TResult>(new HttpRequestMessage(HttpMethod.Get, path));

        public Task<TResult> PostAsync<TResult>(string path, object data) =>
            SendAsync<TResult>(new HttpRequestMessage(HttpMethod.Post, path) { Content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json") });

        /// <summary>
        /// Sends an image file as it is, its type told by its extension.
        /// </summary>
        public Task<TResult> PostFileAsync<TResult>(string path, string filePath)
        {
            // The whole file is read into memory before any request is made, so a missing file
            // throws here rather than as ServiceException.
            var content = new ByteArrayContent(File.ReadAllBytes(filePath));
            // The MIME type comes from the extension: ".JPG" becomes "image/jpeg", ".png" becomes
            // "image/png", and ".jpeg" is unchanged because it does not contain "jpg".
            content.Headers.ContentType = new MediaTypeHeaderValue("image/" + Path.GetExtension(filePath).TrimStart('.').ToLower().Replace("jpg", "jpeg"));
            return SendAsync<TResult>(new HttpRequestMessage(HttpMethod.Post, path) { Content = content });
        }

        public Task DeleteAsync(string path) => SendAsync<object>(new HttpRequestMessage(HttpMethod.Delete, path));

        private async Task<TResult> SendAsync<TResult>(HttpRequestMessage request)
        {
            // The token is attached only while Settings.IsSignedIn holds; otherwise the request
            // goes without an Authorization header.
            if (Settings.IsSignedIn)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", Settings.Token);
            }
            HttpResponseMessage response;
            try
            {
                // Only connection failures are mapped to the localized ServerUnavailable text.
                // Other exceptions, such as the cancellation a timeout raises, pass through
                // unchanged.
                response = await _client.SendAsync(request);
            }
            catch (HttpRequestException)
            {
                throw new ServiceException(ResourceLoader.Instance.GetString("ServerUnavailable"));
            }
            // The body is read for failures as well, since it may carry the server's message.
            string body = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                // A JSON object body is searched for a "message" field, so a refusal with
                // {"message":"Wrong code"} throws ServiceException("Wrong code"). A non-JSON or
                // message-less reply falls back to the status text, such as "Not Found".
                string message = body.StartsWith("{") ? JsonConvert.DeserializeAnonymousType(body, new { message = string.Empty }).message : null;
                throw new ServiceException(string.IsNullOrEmpty(message) ? response.ReasonPhrase : message);
            }
            // An empty success body gives default(TResult), which is null for the class types used
            // here.
            return string.IsNullOrEmpty(body) ? default : JsonConvert.DeserializeObject<TResult>(body);
        }
    }
}
