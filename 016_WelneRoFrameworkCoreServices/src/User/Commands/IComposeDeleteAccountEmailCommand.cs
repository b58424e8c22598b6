using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    /// <summary>
    /// Starts composing an email to request account deletion.
    /// </summary>
    public interface IComposeDeleteAccountEmailCommand
    {
        /// <summary>
        /// Initialize email to delete account.
        /// </summary>
        /// <param name="token">Cancellation token.</param>
        Task InvokeAsync(CancellationToken token = default);
    }
}
