/*
 * Last step of a password reset: a new password that meets the strength rules is sent with the
 * name and code from Args.
 */
using System.Threading.Tasks;

namespace Drive.Client.ViewModels.IdentityAccounting.ForgotPassword
{
    public class ForgotPasswordFinallyStepViewModel : StepBaseViewModel
    {
        public ForgotPasswordFinallyStepViewModel()
        {
            StepTitle = ResourceLoader["EnterNewPassword"];
            AddPasswordRules();
        }

        protected override async Task NextStepAsync()
        {
            await IdentityService.ResetPasswordAsync(Args.UserName, Args.Code, MainInput.Value);
            await NavigationService.BackToRootAsync();
            // After returning to the root, sign-in opens with the name already filled in.
            await NavigationService.NavigateToAsync<SignIn.NameSignInStepViewModel>(new StepArgs { UserName = Args.UserName });
        }
    }
}
