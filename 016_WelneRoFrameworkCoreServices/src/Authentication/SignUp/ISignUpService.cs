using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Authentication.SignUp
{
    /// <summary>
    /// The type parameter lets an app extend the registration data.
    /// </summary>
    public interface ISignUpService<TSignUpData> where TSignUpData : SignUpParametersBase
    {
        /// <summary>
        /// SignUp new user to the system.
        /// </summary>
        /// <param name="userRegistrationData">The parameters required to create new system user ("password", "username", "email", "firstName", "lastName", "phone", "birthDate", "agreeToMarketingEmailsAvailable").</param>
        /// <param name="cancellationToken">Cancellation token for asynchronous operation.</param>
        /// <exception cref="WelneRo.Framework.Core.Exceptions.ValidationException">If Model.IsValid() failed.</exception>
        /// <exception cref="System.OperationCanceledException">If ThrowIfCancellationRequested called for cancellationToken.</exception>
        Task SignUpAsync(TSignUpData userRegistrationData, CancellationToken cancellationToken = default);
    }
}
