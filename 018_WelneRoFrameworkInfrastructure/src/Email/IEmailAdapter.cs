using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Email
{
    /// <summary>
    /// Operates with Email messages.
    /// </summary>
    public interface IEmailAdapter
    {
        /// <summary>
        /// Open message composer.
        /// </summary>
        /// <param name="subject">email subject.</param>
        /// <param name="body">email body.</param>
        /// <param name="recipient">recipient email.</param>
        /// <returns>A task that represents the send action.</returns>
        Task ComposeAsync(string subject, string body, string recipient);
    }
}
