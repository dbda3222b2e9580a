/*
 * Takes a password under the strength rules and hands it untrimmed in Args to the confirmation
 * step; nothing reaches the server yet.
 */
using System.Threading.Tasks;

namespace Drive.Client.ViewModels.IdentityAccounting.Registration
{
    public class PasswordRegisterStepViewModel : StepBaseViewModel
    {
        public PasswordRegisterStepViewModel()
        {
            StepTitle = ResourceLoader["EnterPassword"];
            AddPasswordRules();
        }

        protected override Task NextStepAsync()
        {
            Args.Password = MainInput.Value;
            return NavigationService.NavigateToAsync<ConfirmPasswordRegisterStepViewModel>(Args);
        }
    }
}
