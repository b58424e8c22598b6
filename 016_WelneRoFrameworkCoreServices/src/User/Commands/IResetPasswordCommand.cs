using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    /// <summary>
    /// Starts a password reset for the current user.
    /// </summary>
    public interface IResetPasswordCommand
    {
        /// <summary>
        /// Reset password for the user.
        /// </summary>
        /// <param name="token">Cancellation token.</param>
        Task InvokeAsync(CancellationToken token = default);
    }
}
