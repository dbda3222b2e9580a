/*
 * One input serves two fields: a null Request.FirstName marks the first-name stage, after which
 * NextInput reconfigures MainInput for the middle name, and the next submission goes on to the
 * birthday popup and the search.
 */
using System.Threading.Tasks;
using Drive.Client.Models.EntityModels.Search;
using Drive.Client.Validations;
using Drive.Client.ViewModels.Popups;

namespace Drive.Client.ViewModels.Search
{
    /// <summary>
    /// First name, then middle name (may stay empty), then the birthday popup; its Done sends the request.
    /// </summary>
    public class SearchByPersonFinallyStepViewModel : SearchStepViewModelBase
    {
        public SearchByPersonFinallyStepViewModel()
        {
            NextInput("EnterFirstName", "FirstNameUpperCase", Rules.Required(), Rules.LettersOnly());
        }

        protected override async Task NextStepAsync()
        {
            if (Request.FirstName == null)
            {
                Request.FirstName = MainInput.Value.Trim();
                NextInput("EnterMiddleName", "MiddleNameUpperCase", Rules.LettersOnly());
                return;
            }
            Request.MiddleName = MainInput.Value?.Trim();
            // A cancelled popup, or any result that is not a SearchRequest, ends the step without
            // a search.
            if (await PopupService.ShowPopupAsync<AddBirthdayPopupViewModel>(Request) is SearchRequest request)
            {
                await SearchService.SearchByPersonAsync(request);
                await RequestTakenAsync();
            }
        }
    }
}
