using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;
using WelneRo.Framework.Core.Services.Authentication.SignUp;

namespace WelneRo.Framework.Core.Services.Authentication.SignInApple
{
    /// <summary>
    /// The type parameter lets an app pass its own extra Apple sign-in data.
    /// </summary>
    public interface ISignInAppleService<TAppleAdditionalParameters> where TAppleAdditionalParameters : AppleAdditionalParametersBase
    {
        WelneRo.Framework.Core.Services.Apple.AppleUser User { get; }

        /// <summary>
        /// Signs the in Apple asynchronous.
        /// </summary>
        /// <param name="parameters">Parameters to sign in with Apple.</param>
        /// <param name="cancellationToken">Cancellation token to check here.</param>
        /// <exception cref="WelneRo.Framework.Core.Services.Apple.SignInAppleServiceCancelledByUserException">If login operation was cancelled by user.</exception>
        /// <exception cref="System.OperationCanceledException">If cancellationToken.ThrowIfCancellationRequested called.</exception>
        Task<bool> SignInAsync(TAppleAdditionalParameters parameters = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// Complete sign up operation.
        /// </summary>
        /// <param name="socialSignInAccessToken">Social Sign In Access Token.</param>
        /// <param name="socialSignInParameters">Parameters to complete sign up.</param>
        /// <param name="cancellationToken">Cancellation token to check here.</param>
        /// <exception cref="ValidationException">
        /// The parameters are not valid.
        /// </exception>
        /// <exception cref="System.OperationCanceledException">
        /// If ThrowIfCancellationRequested called for cancellationToken.
        /// </exception>
        Task CompleteSignUpAsync(
            string socialSignInAccessToken,
            SocialSignInParameters socialSignInParameters,
            CancellationToken cancellationToken = default);
    }
}
