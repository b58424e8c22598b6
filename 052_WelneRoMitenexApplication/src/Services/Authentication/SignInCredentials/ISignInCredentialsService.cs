using WelneRo.Framework.Core.Services.Authentication.SignInCredentials;

namespace WelneRo.Mitenex.Application.Services.Authentication.SignInCredentials
{
    /// <summary>
    /// The app's credentials sign-in service: the framework's, typed with its base SignInCredentialsBase.
    /// </summary>
    public interface ISignInCredentialsService : WelneRo.Framework.Core.Services.Authentication.SignInCredentials.ISignInCredentialsService<SignInCredentialsBase>
    {
    }
}
