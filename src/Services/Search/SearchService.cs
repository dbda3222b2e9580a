/*
 * Thin wrappers that send vehicle searches to the server and read back stored ones, all through
 * IRequestProvider, so errors surface as ServiceException. A new search is posted as a
 * SearchRequest, and the reply has the same shape with the server's results filled in.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Drive.Client.Models.EntityModels.Search;
using Drive.Client.Services.RequestProvider;
using Xamarin.Forms;

namespace Drive.Client.Services.Search
{
    public interface ISearchService
    {
        Task<SearchRequest> SearchByPersonAsync(SearchRequest request);

        Task<SearchRequest> SearchByPolandCarIdAsync(SearchRequest request);

        Task<List<SearchRequest>> GetRequestsAsync();

        Task<SearchRequest> GetRequestAsync(string id);
    }

    /// <summary>
    /// Search requests, which the server answers from the vehicle registries; the history lists them newest first.
    /// </summary>
    public class SearchService : ISearchService
    {
        private static IRequestProvider RequestProvider => DependencyService.Get<IRequestProvider>();

        /// <summary>
        /// The whole SearchRequest is serialized, with Kind as its name. The person and Polish
        /// searches differ only in endpoint.
        /// </summary>
        public Task<SearchRequest> SearchByPersonAsync(SearchRequest request) => RequestProvider.PostAsync<SearchRequest>("api/requests/person", request);

        public Task<SearchRequest> SearchByPolandCarIdAsync(SearchRequest request) => RequestProvider.PostAsync<SearchRequest>("api/requests/poland", request);

        public Task<List<SearchRequest>> GetRequestsAsync() => RequestProvider.GetAsync<List<SearchRequest>>("api/requests");

        /// <summary>
        /// The id is appended to the path as it is.
        /// </summary>
        public Task<SearchRequest> GetRequestAsync(string id) => RequestProvider.GetAsync<SearchRequest>("api/requests/" + id);
    }
}
