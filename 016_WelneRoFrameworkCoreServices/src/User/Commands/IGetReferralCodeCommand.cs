using WelneRo.Framework.User;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    /// <summary>
    /// Fetches the referral code and its source from the server.
    /// </summary>
    public interface IGetReferralCodeCommand
    {
        /// <summary>
        /// Gets the referral code and its source from the server.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>The referral code.</returns>
        Task<Referral> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
