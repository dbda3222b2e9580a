/*
 * Last registration step. The input must match the password from Args; then the account is created
 * from Args and navigation returns to the root.
 */
using System.Threading.Tasks;

namespace Drive.Client.ViewModels.IdentityAccounting.Registration
{
    public class ConfirmPasswordRegisterStepViewModel : StepBaseViewModel
    {
        public ConfirmPasswordRegisterStepViewModel()
        {
            StepTitle = ResourceLoader["ConfirmPassword"];
            AddMatchRule(() => Args.Password);
        }

        protected override async Task NextStepAsync()
        {
            await IdentityService.SignUpAsync(Args.UserName, Args.Password);
            await NavigationService.BackToRootAsync();
        }
    }
}
