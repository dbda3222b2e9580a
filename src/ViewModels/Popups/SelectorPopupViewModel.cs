/*
 * Backs a pick-one popup: SelectorPopupArgs brings the title and any items in as navigation data,
 * and tapping an item closes the popup with that item as its result.
 */
using System.Collections;
using System.Threading.Tasks;
using System.Windows.Input;
using Drive.Client.Helpers.Localize;
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.Popups
{
    public class SelectorPopupArgs
    {
        public StringResource Title { get; set; }

        public IEnumerable Items { get; set; }
    }

    /// <summary>
    /// Lists ItemsToSelect under Title; the chosen item is the popup's result.
    /// </summary>
    public class SelectorPopupViewModel : PopupBaseViewModel
    {
        public StringResource Title { get; private set; }

        public IEnumerable ItemsToSelect { get; private set; }

        /// <summary>
        /// A new Command is made on each read; its parameter, the tapped item, goes to ClosePopup
        /// unchanged.
        /// </summary>
        public ICommand SelectItemCommand => new Command(item => ClosePopup(item));

        public override Task InitializeAsync(object navigationData)
        {
            var args = (SelectorPopupArgs)navigationData;
            Title = args.Title;
            ItemsToSelect = args.Items;
            return base.InitializeAsync(navigationData);
        }
    }
}
