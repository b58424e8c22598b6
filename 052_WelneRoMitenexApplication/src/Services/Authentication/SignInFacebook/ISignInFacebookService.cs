using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;

namespace WelneRo.Mitenex.Application.Services.Authentication.SignInFacebook
{
    /// <summary>
    /// The app's Facebook sign-in service: the framework's, typed with its base FacebookAdditionalParametersBase.
    /// </summary>
    public interface ISignInFacebookService : WelneRo.Framework.Core.Services.Authentication.SignInFacebook.ISignInFacebookService<FacebookAdditionalParametersBase>
    {
    }
}
