/*
 * Command that opens a help email draft: the brand name is inserted into the subject format text,
 * while body and recipient come straight from localized resources.
 */
using WelneRo.Framework.Core.Services.Email;
using WelneRo.Framework.Resources;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    public class ComposeHelpEmailCommand : IComposeHelpEmailCommand
    {
        private readonly IEmailService _emailService;

        public ComposeHelpEmailCommand(IEmailService emailService)
        {
            _emailService = emailService;
        }

        public async Task InvokeAsync(CancellationToken token = default)
        {
            // The subject format may use only {0}; a higher index throws FormatException before
            // the email service is called.
            await _emailService.ComposeAsync(
                string.Format(Strings.HelpEmail_Subject_FormatText, Strings.BrandName),
                Strings.HelpEmail_Body,
                Strings.HelpEmail_Recipient);
        }
    }
}
