/*
 * First step of a password reset. It asks for a user name, prefilled from incoming Args, and
 * requests a reset code for the trimmed name before opening the code step.
 */
using System.Threading.Tasks;

namespace Drive.Client.ViewModels.IdentityAccounting.ForgotPassword
{
    public class ForgotPasswordFirstStepViewModel : StepBaseViewModel
    {
        public ForgotPasswordFirstStepViewModel()
        {
            StepTitle = ResourceLoader["EnterResetName"];
            MainInputPlaceholder = ResourceLoader["NameUpperCase"];
            AddRequiredRule();
        }

        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);
            // Runs after base initialization has replaced Args with the navigation data, so it
            // reads the name passed in.
            MainInput.Value = Args.UserName;
        }

        protected override async Task NextStepAsync()
        {
            Args.UserName = MainInput.Value.Trim();
            await IdentityService.SendResetCodeAsync(Args.UserName);
            await NavigationService.NavigateToAsync<ForgotPasswordSecondStepViewModel>(Args);
        }
    }
}
