/*
 * First step of a password change. The current password only has to be present, and it is sent to
 * ChangePasswordAsync with no new password. If that does not throw, the password is kept in Args
 * and the new-password step opens.
 */
using System.Threading.Tasks;

namespace Drive.Client.ViewModels.IdentityAccounting.EditProfile
{
    public class EditPasswordFirstStepViewModel : StepBaseViewModel
    {
        public EditPasswordFirstStepViewModel()
        {
            StepTitle = ResourceLoader["EnterCurrentPassword"];
            AddPasswordRules(checkStrength: false);
        }

        protected override async Task NextStepAsync()
        {
            await IdentityService.ChangePasswordAsync(MainInput.Value, null);
            Args.Password = MainInput.Value;
            await NavigationService.NavigateToAsync<EditPasswordSecondStepViewModel>(Args);
        }
    }
}
