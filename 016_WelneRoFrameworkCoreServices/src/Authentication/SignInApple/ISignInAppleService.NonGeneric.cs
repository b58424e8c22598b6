namespace WelneRo.Framework.Core.Services.Authentication.SignInApple
{
    /// <summary>
    /// The form apps register and inject: the framework's own parameter type.
    /// </summary>
    public interface ISignInAppleService : ISignInAppleService<AppleAdditionalParametersBase>
    {
    }
}
