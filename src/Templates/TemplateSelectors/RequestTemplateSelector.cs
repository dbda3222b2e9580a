/*
 * Chooses the list cell for each history row by the type of its view model. Resident and Polish
 * requests get their own cells, and any other item falls back to the cognitive request cell.
 */
using Drive.Client.ViewModels.BottomTabViewModels.Profile.History;
using Drive.Client.Views.CustomCells;
using Xamarin.Forms;

namespace Drive.Client.Views.Templates.TemplateSelectors
{
    public class RequestTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The templates are built once per selector and reused for every row.
        /// </summary>
        private readonly DataTemplate _residentRequest = new DataTemplate(typeof(ResidentRequestViewCell));
        private readonly DataTemplate _polandRequest = new DataTemplate(typeof(PolandRequestViewCell));
        private readonly DataTemplate _cognitiveRequest = new DataTemplate(typeof(CognitiveRequestViewCell));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
            item is ResidentRequestViewModel ? _residentRequest : item is PolandRequestViewModel ? _polandRequest : _cognitiveRequest;
    }
}
