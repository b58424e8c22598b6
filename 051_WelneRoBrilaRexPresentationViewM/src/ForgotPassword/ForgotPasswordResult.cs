using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ForgotPassword
{
    /// <summary>
    /// What the forgot-password dialog hands back to the screen that opened it.
    /// </summary>
    public class ForgotPasswordResult : Result
    {
    }
}
