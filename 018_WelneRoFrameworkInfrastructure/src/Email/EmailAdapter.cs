/*
 * Opens an email draft with a subject, body and one recipient through Xamarin.Essentials Email.
 * The class serves both the infrastructure email adapter interface and the core services email
 * interface.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Email
{
    /// <summary>
    /// Email adapter.
    /// </summary>
    public class EmailAdapter : IEmailAdapter, WelneRo.Framework.Core.Services.Email.IEmailService
    {
        /// <inheritdoc />
        public Task ComposeAsync(string subject, string body, string recipient)
        {
            return Xamarin.Essentials.Email.ComposeAsync(subject, body, recipient);
        }
    }
}
