/*
 * Takes the reset code on a numeric keyboard and checks it with the server for the name in Args.
 * Only an accepted code is stored in Args and leads to the new-password step.
 */
using System.Threading.Tasks;

namespace Drive.Client.ViewModels.IdentityAccounting.ForgotPassword
{
    public class ForgotPasswordSecondStepViewModel : StepBaseViewModel
    {
        public ForgotPasswordSecondStepViewModel()
        {
            StepTitle = ResourceLoader["EnterResetCode"];
            MainInputPlaceholder = ResourceLoader["CodeUpperCase"];
            KeyboardType = Xamarin.Forms.Keyboard.Numeric;
            AddRequiredRule();
        }

        protected override async Task NextStepAsync()
        {
            await IdentityService.CheckResetCodeAsync(Args.UserName, MainInput.Value.Trim());
            Args.Code = MainInput.Value.Trim();
            await NavigationService.NavigateToAsync<ForgotPasswordFinallyStepViewModel>(Args);
        }
    }
}
