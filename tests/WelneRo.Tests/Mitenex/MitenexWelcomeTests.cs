using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using WelneRo.Stubs.PlatformServer;
using WelneRo.Tests.Apps;
using Xunit;

namespace WelneRo.Tests.Mitenex
{
    public class MitenexWelcomeTests
    {
        /// <summary>A member who signs in is greeted on the welcome list by first name, not as a guest.</summary>
        [Fact]
        public async Task Signed_in_member_is_greeted_by_name()
        {
            await using var server = await PlatformServerApp.StartAsync();

            var output = await SignedInAsync(server.Url);

            Assert.Contains("welcomeTextView TextView \"Welcome back, marta!\"", output.Substring(output.LastIndexOf("== ")));
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>Registers Marta with the backend, signs her in from the welcome list and runs the commands.</summary>
        internal static async Task<string> SignedInAsync(string backendUrl, params string[] commands)
        {
            using var http = new HttpClient();
            var signUp = await http.PostAsync(backendUrl + "mitenex/mobile/api/v1/users/SignUp", new StringContent(
                "{\"email\":\"marta@example.org\",\"password\":\"Plum2024!\",\"userInformation\":{\"firstName\":\"Marta\",\"lastName\":\"Quill\",\"phone\":\"3125550188\"}}",
                Encoding.UTF8, "application/json"));
            signUp.EnsureSuccessStatusCode();
            return await AppHost.RunAsync("Mitenex", backendUrl, new[]
            {
                "tap actionButton", "tap loginButton",
                "type EmailEditTextLayout/custom_field_edit_text marta@example.org",
                "type PasswordEditTextLayout/custom_field_edit_text Plum2024!",
                "tap LoginButton", "screen",
            }.Concat(commands).ToArray());
        }
    }
}
