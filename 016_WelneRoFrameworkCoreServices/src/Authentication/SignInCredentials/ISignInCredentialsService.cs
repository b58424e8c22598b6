using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Authentication.SignInCredentials
{
	/// <summary>
	/// The type parameter lets an app add its own fields to the sign-in credentials.
	/// </summary>
	public interface ISignInCredentialsService<TSignInCredentials> where TSignInCredentials : SignInCredentialsBase
	{
		/// <summary>
		/// Sign in with Credentials.
		/// </summary>
		/// <param name="userCredentials">The user credentials ("signInName", "password").</param>
		/// <param name="cancellationToken">Cancellation token to check here.</param>
		/// <exception cref="WelneRo.Framework.Core.Exceptions.NotFoundException">
		///  The user credentials not found.
		/// </exception>
		/// <exception cref="WelneRo.Framework.Core.Services.Authentication.InvalidSignInCredentialsException">
		/// Invalid credentials.
		/// </exception>
		/// <exception cref="WelneRo.Framework.Core.Exceptions.ValidationException">
		/// Validation failed. <see cref="ValidationException.Errors"/>
		/// </exception>
		/// <exception cref="System.OperationCanceledException">If ThrowIfCancellationRequested called for cancellationToken.</exception>
		Task SignInCredentialsAsync(TSignInCredentials userCredentials, CancellationToken cancellationToken = default);
	}
}
