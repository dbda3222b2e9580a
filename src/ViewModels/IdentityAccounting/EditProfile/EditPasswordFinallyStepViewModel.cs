/*
 * Last step of a password change. The input must repeat the new password from Args; then the old
 * and new passwords are sent and navigation returns to the root.
 */
using System.Threading.Tasks;

namespace Drive.Client.ViewModels.IdentityAccounting.EditProfile
{
    public class EditPasswordFinallyStepViewModel : StepBaseViewModel
    {
        public EditPasswordFinallyStepViewModel()
        {
            StepTitle = ResourceLoader["RepeatNewPassword"];
            AddMatchRule(() => Args.NewPassword);
        }

        protected override async Task NextStepAsync()
        {
            await IdentityService.ChangePasswordAsync(Args.Password, Args.NewPassword);
            await NavigationService.BackToRootAsync();
        }
    }
}
