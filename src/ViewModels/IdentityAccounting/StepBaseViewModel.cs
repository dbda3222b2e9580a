/*
 * Base for the single-input steps of the sign-in, registration, reset and password-change flows.
 * Each step reads its StepArgs from navigation data, adds rules to MainInput in its constructor,
 * and implements NextStepAsync, usually filling Args and navigating on with the same object.
 * StepCommand validates first and only then runs NextStepAsync, turning any exception into
 * ServerError text.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Drive.Client.Helpers.Localize;
using Drive.Client.Services.Identity;
using Drive.Client.Validations;
using Drive.Client.ViewModels.Base;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.IdentityAccounting
{
    /// <summary>
    /// What the steps of one flow collect, handed from step to step.
    /// </summary>
    public class StepArgs
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string Code { get; set; }

        public string NewPassword { get; set; }
    }

    /// <summary>
    /// A step of a flow (StepBaseView): one input with its rules; StepCommand checks it and runs the step.
    /// A server's refusal shows in ServerError.
    /// </summary>
    public abstract class StepBaseViewModel : ViewModelBase
    {
        private string _serverError;

        public StringResource StepTitle { get; protected set; }

        public StringResource MainInputPlaceholder { get; protected set; }

        public string MainInputIconPath { get; protected set; } = "resource://Drive.Client.Resources.Images.name.svg";

        public bool IsPasswordInput { get; protected set; }

        public Keyboard KeyboardType { get; protected set; } = Keyboard.Default;

        public ValidatableObject<string> MainInput { get; } = new ValidatableObject<string>();

        public string ServerError
        {
            get => _serverError;
            set => SetProperty(ref _serverError, value);
        }

        public virtual bool IsForgotPasswordAvailable => false;

        public virtual ICommand ForgotPasswordCommand => null;

        public ICommand StepCommand => new Command(async () =>
        {
            ServerError = null;
            if (!MainInput.Validate())
            {
                return;
            }
            try
            {
                await NextStepAsync();
            }
            catch (Exception exception)
            {
                // Every exception type is caught here, so a step signals refusal just by throwing,
                // and the user stays on the step.
                ServerError = exception.Message;
            }
        });

        /// <summary>
        /// Typing clears the server message, as pressing the step button does.
        /// </summary>
        public ICommand InputTextChangedCommand => new Command(() => ServerError = null);

        /// <summary>
        /// Starts as an empty StepArgs so a step has one even before initialization;
        /// InitializeAsync replaces it.
        /// </summary>
        protected StepArgs Args { get; private set; } = new StepArgs();

        public override Task InitializeAsync(object navigationData)
        {
            Args = navigationData as StepArgs ?? new StepArgs();
            return base.InitializeAsync(navigationData);
        }

        protected IIdentityService IdentityService => DependencyService.Get<IIdentityService>();

        protected abstract Task NextStepAsync();

        protected void AddRequiredRule() => MainInput.Validations.Add(Rules.Required());

        protected void AddNameRules()
        {
            AddRequiredRule();
            // Allows 3 to 20 letters of any script, digits, underscores or dots, with no spaces.
            // For example, "ab" fails and "john.doe_1" passes.
            MainInput.Validations.Add(Rules.Matches(@"^[\p{L}\d_.]{3,20}$", "NameRule"));
        }

        protected void AddPasswordRules(bool checkStrength = true)
        {
            IsPasswordInput = true;
            MainInputIconPath = null;
            MainInputPlaceholder = ResourceLoader["PasswordUpperCase"];
            AddRequiredRule();
            if (checkStrength)
            {
                // Example: "abc123" passes, "abcdef" lacks a digit, and "ab1" is too short.
                MainInput.Validations.Add(new ValidationRule<string>(value => value != null && value.Length >= 6 && value.Any(char.IsLetter) && value.Any(char.IsDigit), "PasswordRule"));
            }
        }

        protected void AddMatchRule(Func<string> password)
        {
            AddPasswordRules();
            // The target is read through the delegate at validation time, so what counts is the
            // value Args holds then.
            MainInput.Validations.Add(new ValidationRule<string>(value => value == password(), "PasswordsDoNotMatch"));
        }
    }
}
