/*
 * First sign-in step. The name field is prefilled from incoming Args, which the password-reset
 * flow sets after a reset, and the trimmed name goes on to the password step.
 */
using System.Threading.Tasks;

namespace Drive.Client.ViewModels.IdentityAccounting.SignIn
{
    public class NameSignInStepViewModel : StepBaseViewModel
    {
        public NameSignInStepViewModel()
        {
            StepTitle = ResourceLoader["EnterName"];
            MainInputPlaceholder = ResourceLoader["NameUpperCase"];
            AddRequiredRule();
        }

        public override async Task InitializeAsync(object navigationData)
        {
            await base.InitializeAsync(navigationData);
            MainInput.Value = Args.UserName;
        }

        protected override Task NextStepAsync()
        {
            Args.UserName = MainInput.Value.Trim();
            return NavigationService.NavigateToAsync<PasswordSignInStepViewModel>(Args);
        }
    }
}
