/*
 * Composes a post of the AnnounceType passed in and sends it through IAnnounceService. Editing the
 * text, attaching an image and removing one each call CheckExecution, the only place
 * IsExecutionAvailable is recomputed, and ExecuteCommand sends only while that flag is true. A
 * successful send navigates back first and then broadcasts PublishedMessage through
 * MessagingCenter.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Drive.Client.Models.EntityModels.Announcement;
using Drive.Client.Services.Announcement;
using Drive.Client.Services.Media;
using Drive.Client.Services.RequestProvider;
using Drive.Client.Validations;
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.Posts
{
    /// <summary>
    /// A new post: its text, and for an image post the images attached. It can be sent only while it is valid.
    /// </summary>
    public class NewPostViewModel : ViewModelBase
    {
        /// <summary>
        /// Subscribers must listen for this exact name; the sender is this view model, typed as
        /// object.
        /// </summary>
        public const string PublishedMessage = "post_published";

        private AnnounceType _targetAnnounceType;
        private bool _isExecutionAvailable;

        public NewPostViewModel()
        {
            AnnounceText.Validations.Add(Rules.Required());
        }

        public AnnounceType TargetAnnounceType
        {
            get => _targetAnnounceType;
            private set => SetProperty(ref _targetAnnounceType, value);
        }

        public ValidatableObject<string> AnnounceText { get; } = new ValidatableObject<string>();

        public ObservableCollection<AttachedPostMedia> AttachedPostMedias { get; } = new ObservableCollection<AttachedPostMedia>();

        /// <summary>
        /// Selecting an attached image takes it off the post.
        /// </summary>
        public AttachedPostMedia SelectedAttachedPostMedia
        {
            // Always reads null, so the list keeps no selection, and tapping one image after
            // another removes each in turn.
            get => null;
            set
            {
                if (value != null)
                {
                    AttachedPostMedias.Remove(value);
                    OnPropertyChanged();
                    CheckExecution();
                }
            }
        }

        public bool IsExecutionAvailable
        {
            get => _isExecutionAvailable;
            private set => SetProperty(ref _isExecutionAvailable, value);
        }

        /// <summary>
        /// Must run on every text change, since nothing else revalidates AnnounceText or recomputes
        /// the flag.
        /// </summary>
        public ICommand AnnounceTextChangedCommand => new Command(CheckExecution);

        public ICommand AttachNewMediaCommand => new Command(async () =>
        {
            string path = await DependencyService.Get<IPickMediaService>().PickImageAsync();
            // A null or blank path attaches nothing.
            if (!string.IsNullOrWhiteSpace(path))
            {
                AttachedPostMedias.Add(new AttachedPostMedia { FilePath = path });
                CheckExecution();
            }
        });

        public ICommand ExecuteCommand => new Command(async () =>
        {
            // The command has no CanExecute, so the flag is checked here; an invalid post returns
            // without any call.
            if (!IsExecutionAvailable)
            {
                return;
            }
            try
            {
                // Images go out only for an Image post; for any other type, whatever was attached
                // is dropped.
                var images = TargetAnnounceType == AnnounceType.Image ? AttachedPostMedias.Select(media => media.FilePath) : Enumerable.Empty<string>();
                await DependencyService.Get<IAnnounceService>().CreateAnnounceAsync(TargetAnnounceType, AnnounceText.Value.Trim(), images);
                await NavigationService.GoBackAsync();
                MessagingCenter.Send<object>(this, PublishedMessage);
            }
            catch (System.Exception exception) when (exception is ServiceException || exception is System.IO.IOException)
            {
                // Only ServiceException and IOException are shown; any other exception escapes the
                // async lambda unhandled.
                await ShowErrorAsync(exception.Message);
            }
        });

        public override Task InitializeAsync(object navigationData)
        {
            // Navigation data must be an AnnounceType; null or any other type makes the unboxing
            // cast throw.
            TargetAnnounceType = (AnnounceType)navigationData;
            return base.InitializeAsync(navigationData);
        }

        /// <summary>
        /// A post is valid with a text that is not blank; an image post also needs an image.
        /// </summary>
        private void CheckExecution() =>
            IsExecutionAvailable = AnnounceText.Validate() && (TargetAnnounceType != AnnounceType.Image || AttachedPostMedias.Any());
    }
}
