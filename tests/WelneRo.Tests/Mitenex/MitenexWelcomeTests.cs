using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Android.App;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Mitenex.Droid.Navigation;
using WelneRo.Mitenex.Droid.Views.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;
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

            await SignUpAsync(server.Url);
            var output = await SignedInAsync(server.Url);

            Assert.Contains("welcomeTextView TextView \"Welcome back, marta!\"", output.Substring(output.LastIndexOf("== ")));
            Assert.DoesNotContain("# error", output);
        }

        /// <summary>
        /// A member with two favourites (added through the backend) opens the Favourites tab and sees them
        /// by name, then the Recents tab (its empty state); tapping a favourite row, which is no menu item,
        /// changes nothing. A guest's tap on the welcome footer row changes nothing either.
        /// </summary>
        [Fact]
        public async Task Favourites_and_recents_tabs_list_their_items()
        {
            await using var server = await PlatformServerApp.StartAsync();
            var token = await SignUpAsync(server.Url);
            using var http = new HttpClient();
            http.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
            foreach (var favourite in new[] { "{\"productId\":3001,\"sizeId\":72,\"name\":\"Latte\",\"modifiers\":[],\"childProducts\":[]}",
                                              "{\"productId\":3003,\"name\":\"Croissant\",\"modifiers\":[],\"childProducts\":[]}" })
                (await http.PostAsync(server.Url + "mitenex/mobile/api/v1/profile/AddFavoriteProduct",
                    new StringContent(favourite, Encoding.UTF8, "application/json"))).EnsureSuccessStatusCode();

            var output = await SignedInAsync(server.Url, "tap sbtn_welcome_favorites", "screen",
                "item welcome_recyclerview 4", "screen", "tap sbtn_welcome_recents", "screen");
            var guest = await AppHost.RunAsync("Mitenex", server.Url, "tap actionButton", "screen", "item welcome_recyclerview 3", "screen");

            Assert.Contains("favorite_product_name_textview TextView \"Latte\"", output);
            Assert.Contains("favorite_product_name_textview TextView \"Croissant\"", output);
            Assert.Contains("alternative_screen_state_title_text_view TextView \"Orders empty state title\"", output);
            Assert.DoesNotContain("# error", output);
            Assert.DoesNotContain("# error", guest);
        }

        /// <summary>Welcome asked for from a screen that is not the side bar starts the side bar with those Welcome parameters.</summary>
        [Fact]
        public void Welcome_parameters_reach_the_side_bar_started_from_another_screen()
        {
            var viewModel = new OtherScreenViewModel();
            LifecycleViewModelProvider.SetFactory(new WelneRo.Tests.ZalnoRel.SignInAndSignUpScreenTests.Factory(viewModel));
            new OtherScreen().PerformCreate(null);

            new AppNavigationService(null).NavigateToWelcome(viewModel, new WelcomeParameters { ShouldScrollToMenu = true });

            var intent = ActivityHost.Started.Last(i => i.Component == typeof(SideBarActivity));
            Assert.True(intent.GetParameters<SideBarParameters>().WelcomeParameters?.ShouldScrollToMenu);
        }

        /// <summary>A deep link's Welcome parameters reach the side bar it starts.</summary>
        [Fact]
        public void Deep_link_welcome_parameters_reach_the_side_bar()
        {
            if (!(Application.Context is Application))
                Application.Context = new Application();

            new DeepLinksNavigationService(null).NavigateToWelcomeWithoutBackstack(new WelcomeParameters { ShouldScrollToMenu = true });

            var intent = ActivityHost.Started.Last(i => i.Component == typeof(SideBarActivity));
            Assert.True(intent.GetParameters<SideBarParameters>()?.WelcomeParameters?.ShouldScrollToMenu);
        }

        private sealed class OtherScreenViewModel : LifecycleViewModel
        {
        }

        private sealed class OtherScreen : FlexiBindableAppCompatActivity<OtherScreenViewModel>
        {
        }

        /// <summary>Registers Marta with the backend; returns her token.</summary>
        internal static async Task<string> SignUpAsync(string backendUrl)
        {
            using var http = new HttpClient();
            var signUp = await http.PostAsync(backendUrl + "mitenex/mobile/api/v1/users/SignUp", new StringContent(
                "{\"email\":\"marta@example.org\",\"password\":\"Plum2024!\",\"userInformation\":{\"firstName\":\"Marta\",\"lastName\":\"Quill\",\"phone\":\"3125550188\"}}",
                Encoding.UTF8, "application/json"));
            signUp.EnsureSuccessStatusCode();
            return JsonDocument.Parse(await signUp.Content.ReadAsStringAsync()).RootElement.GetProperty("token").GetString();
        }

        /// <summary>Signs Marta in from the welcome list and runs the commands.</summary>
        internal static async Task<string> SignedInAsync(string backendUrl, params string[] commands)
        {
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
