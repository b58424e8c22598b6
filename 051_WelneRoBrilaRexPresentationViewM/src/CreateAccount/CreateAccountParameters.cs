using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount
{
    /// <summary>
    /// Opens the create account screen; it carries no values.
    /// </summary>
    public class CreateAccountParameters : Parameters
    {
    }
}
