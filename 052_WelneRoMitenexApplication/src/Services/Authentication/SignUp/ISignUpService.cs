using WelneRo.Framework.Core.Services.Authentication.SignUp;

namespace WelneRo.Mitenex.Application.Services.Authentication.SignUp
{
    /// <summary>
    /// The app's sign-up service: the framework's, typed with its base SignUpParametersBase.
    /// </summary>
    public interface ISignUpService : WelneRo.Framework.Core.Services.Authentication.SignUp.ISignUpService<SignUpParametersBase>
    {
    }
}
