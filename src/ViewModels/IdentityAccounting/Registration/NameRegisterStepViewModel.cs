/*
 * First registration step: a name is checked against the name rules, stored trimmed in Args and
 * passed on to the password step.
 */
using System.Threading.Tasks;

namespace Drive.Client.ViewModels.IdentityAccounting.Registration
{
    public class NameRegisterStepViewModel : StepBaseViewModel
    {
        public NameRegisterStepViewModel()
        {
            StepTitle = ResourceLoader["EnterName"];
            MainInputPlaceholder = ResourceLoader["NameUpperCase"];
            AddNameRules();
        }

        protected override Task NextStepAsync()
        {
            Args.UserName = MainInput.Value.Trim();
            return NavigationService.NavigateToAsync<PasswordRegisterStepViewModel>(Args);
        }
    }
}
