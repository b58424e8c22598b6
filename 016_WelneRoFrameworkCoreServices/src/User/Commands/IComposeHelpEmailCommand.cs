using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    /// <summary>
    /// Starts composing an email to ask for help.
    /// </summary>
    public interface IComposeHelpEmailCommand
    {
        /// <summary>
        /// Initialize email to get help.
        /// </summary>
        /// <param name="token">Cancellation token.</param>
        Task InvokeAsync(CancellationToken token = default);
    }
}
