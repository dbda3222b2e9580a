/*
 * Wraps a SearchRequest as a history row. The base class derives the creation date and a found or
 * not-found status, with its localized text and colour. Each subclass exposes the same request
 * under its own property name, plus extras: a vehicle count text for resident requests, and a
 * command that opens the request's image for cognitive ones.
 */
using System;
using System.Globalization;
using System.Windows.Input;
using Drive.Client.Converters;
using Drive.Client.Helpers.Localize;
using Drive.Client.Models.EntityModels.Search;
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.BottomTabViewModels.Profile.History
{
    /// <summary>
    /// A row of the history: a request with its status.
    /// </summary>
    public abstract class RequestBaseViewModel : ViewModelBase
    {
        protected RequestBaseViewModel(SearchRequest request)
        {
            Request = request;
        }

        public SearchRequest Request { get; }

        public DateTime Created => Request.Created;

        /// <summary>
        /// Only the exact status text "Done" counts as found; any other value, including null,
        /// shows as not found.
        /// </summary>
        public bool IsFound => Request.Status == "Done";

        public StringResource Status => ResourceLoader[IsFound ? "StatusDone" : "StatusNotFound"];

        public Color StatusColor => IsFound ? Color.FromHex("#27AE60") : Color.FromHex("#E74C3C");
    }

    public class ResidentRequestViewModel : RequestBaseViewModel
    {
        public ResidentRequestViewModel(SearchRequest request) : base(request)
        {
        }

        public SearchRequest ResidentRequest => Request;

        /// <summary>
        /// Runs the converter by hand on each read, using the current culture, and casts its result
        /// to StringResource.
        /// </summary>
        public StringResource CountOutput => (StringResource)new VechicalCountConverter().Convert(Request.VehicleCount, typeof(string), null, CultureInfo.CurrentCulture);
    }

    public class PolandRequestViewModel : RequestBaseViewModel
    {
        public PolandRequestViewModel(SearchRequest request) : base(request)
        {
        }

        public SearchRequest PolandVehicleRequest => Request;
    }

    public class CognitiveRequestViewModel : RequestBaseViewModel
    {
        public CognitiveRequestViewModel(SearchRequest request) : base(request)
        {
        }

        public SearchRequest CognitiveRequest => Request;

        /// <summary>
        /// Opens ImageUrl outside the app through the device.
        /// </summary>
        public ICommand ShowImageCommand => new Command(() => Device.OpenUri(new Uri(Request.ImageUrl)));
    }
}
