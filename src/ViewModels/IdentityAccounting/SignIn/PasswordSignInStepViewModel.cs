/*
 * Second sign-in step: any non-empty password is sent with the name from Args, and success returns
 * to the root. Only this step turns on the forgot-password link, which starts the reset flow with
 * the same Args so the name is prefilled.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Drive.Client.ViewModels.IdentityAccounting.ForgotPassword;
using Xamarin.Forms;

namespace Drive.Client.ViewModels.IdentityAccounting.SignIn
{
    public class PasswordSignInStepViewModel : StepBaseViewModel
    {
        public PasswordSignInStepViewModel()
        {
            StepTitle = ResourceLoader["EnterPassword"];
            AddPasswordRules(checkStrength: false);
        }

        public override bool IsForgotPasswordAvailable => true;

        public override ICommand ForgotPasswordCommand => new Command(async () => await NavigationService.NavigateToAsync<ForgotPasswordFirstStepViewModel>(Args));

        protected override async Task NextStepAsync()
        {
            await IdentityService.SignInAsync(Args.UserName, MainInput.Value);
            await NavigationService.BackToRootAsync();
        }
    }
}
