namespace WelneRo.Framework.Core.Services.Authentication.SignInFacebook
{
    /// <summary>
    /// The form apps register and inject: the framework's own parameter type.
    /// </summary>
    public interface ISignInFacebookService : ISignInFacebookService<FacebookAdditionalParametersBase>
    {
    }
}
