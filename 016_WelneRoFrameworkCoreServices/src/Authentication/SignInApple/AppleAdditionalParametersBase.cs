namespace WelneRo.Framework.Core.Services.Authentication.SignInApple
{
    /// <summary>
    /// Base of the extra data an app passes with an Apple sign-in; apps derive their own.
    /// </summary>
    public class AppleAdditionalParametersBase
    {
    }
}
