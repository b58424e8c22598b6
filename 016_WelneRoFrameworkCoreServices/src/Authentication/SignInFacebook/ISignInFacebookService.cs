using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Authentication.SignUp;

namespace WelneRo.Framework.Core.Services.Authentication.SignInFacebook
{
    /// <summary>
    /// The type parameter lets an app pass its own extra Facebook sign-in data.
    /// </summary>
    public interface ISignInFacebookService<TFacebookAdditionalParameters> where TFacebookAdditionalParameters : FacebookAdditionalParametersBase
    {
        /// <summary>
        /// Signs the in facebook asynchronous.
        /// </summary>
        /// <param name="parameters">Parameters to sign in with Facebook.</param>
        /// <param name="cancellationToken">Cancellation token to check here.</param>
        /// <exception cref="SignInFacebookServiceCancelledByUserException">because user cancelled operation.</exception>
        Task<bool> SignInFacebookAsync(TFacebookAdditionalParameters parameters = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// Logout from current facebook sign in.
        /// </summary>
        /// <returns>Task.</returns>
        Task LogoutFacebookAsync();
    }
}
