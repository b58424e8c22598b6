/*
 * Command that opens an email draft for an account deletion request, with a localized subject, a
 * fixed recipient and a body whose format text gets the brand name as its only argument.
 */
using WelneRo.Framework.Core.Services.Email;
using WelneRo.Framework.Resources;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    public class ComposeDeleteAccountEmailCommand : IComposeDeleteAccountEmailCommand
    {
        private readonly IEmailService _emailService;

        public ComposeDeleteAccountEmailCommand(IEmailService emailService)
        {
            _emailService = emailService;
        }

        public async Task InvokeAsync(CancellationToken token = default)
        {
            // The body format may use placeholder {0} only; any higher index makes string.Format
            // throw FormatException before the email service is reached.
            await _emailService.ComposeAsync(
                Strings.DeleteAccountEmail_Subject,
                string.Format(Strings.DeleteAccountEmail_Body_FormatText, Strings.BrandName),
                Strings.DeleteAccountEmail_Recipient);
        }
    }
}
