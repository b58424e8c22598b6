using WelneRo.Framework.Core.Services.Authentication.SignInApple;

namespace WelneRo.Mitenex.Application.Services.Authentication.SignInApple
{
    /// <summary>
    /// The app's Apple sign-in service: the framework's, typed with its base AppleAdditionalParametersBase.
    /// </summary>
    public interface ISignInAppleService : WelneRo.Framework.Core.Services.Authentication.SignInApple.ISignInAppleService<AppleAdditionalParametersBase>
    {
    }
}
