using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexForgotPasswordTests
    {
        /// <summary>
        /// From the sign-in screen the forgot-password dialog opens with its e-mail field; sending with the
        /// field empty marks it required, and with an e-mail the dialog turns to its e-mail-sent panel.
        /// </summary>
        [Fact]
        public async Task Forgot_password_sends_the_email_typed()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await AppHost.RunAsync("Mitenex", server.Url,
                "tap actionButton", "tap loginButton", "tap ForgotPasswordButton",
                "tap forgot_password_send_email_button", "screen",
                "type email_edit_text/custom_field_edit_text ann@example.com",
                "tap forgot_password_send_email_button", "screen");

            Assert.Contains("custom_field_error_message_text_view TextView \"Required\"", output);
            var last = output.Substring(output.LastIndexOf("== ForgotPasswordDialogFragment"));
            Assert.Contains("custom_field_edit_text EditText \"ann@example.com\"", last);
            Assert.Contains("forgot_password_send_email_container ViewGroup invisible", last);
            Assert.DoesNotContain("# error", output);
        }
    }
}
