using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.Account
{
    /// <summary>
    /// Hosts the account screens; the profile and settings views under it have view models of
    /// their own.
    /// </summary>
    public class AccountViewModel : LifecycleViewModel
    {
    }
}
