/*
 * Declares composing an email from a subject, a body and a single recipient.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Email
{
    public interface IEmailService
    {
        Task ComposeAsync(string subject, string body, string recipient);
    }
}
