/*
 * Takes the new password under the strength rules and passes it in Args to the repeat step;
 * nothing is sent to the server here.
 */
using System.Threading.Tasks;

namespace Drive.Client.ViewModels.IdentityAccounting.EditProfile
{
    public class EditPasswordSecondStepViewModel : StepBaseViewModel
    {
        public EditPasswordSecondStepViewModel()
        {
            StepTitle = ResourceLoader["EnterNewPassword"];
            AddPasswordRules();
        }

        protected override Task NextStepAsync()
        {
            Args.NewPassword = MainInput.Value;
            return NavigationService.NavigateToAsync<EditPasswordFinallyStepViewModel>(Args);
        }
    }
}
