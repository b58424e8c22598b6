namespace WelneRo.Framework.Core.Services.Authentication.SignInCredentials
{
    /// <summary>
    /// The form apps register and inject: the framework's own parameter type.
    /// </summary>
    public interface ISignInCredentialsService : ISignInCredentialsService<SignInCredentialsBase>
    {
    }
}
