using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.ForgotPassword
{
    /// <summary>
    /// Carries no data; the sign-in form that opens the dialog uses nothing it returns.
    /// </summary>
    public class ForgotPasswordResult : Result
    {
    }
}
