/*
 * Defines the app's session lifecycle: checking whether a session exists, password, social and
 * guest login, registration, and finishing a social sign-up with its access token. It also covers
 * logout, clearing the session, a cancellable health check and a synchronous first-login check.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    public interface IAuthenticationService
    {
        Task<bool> IsSessionCreatedAsync();

        Task LoginAsync(UserLoginCredentials userCredentials);

        Task LoginSocialAsync(UserSocialLoginCredentials userCredentials);

        Task CompleteSocialSignUpAsync(string socialSignInAccessToken, SocialSignInParameters socialSignInParameters);

        Task LoginAsGuestAsync();

        Task RegisterAsync(UserRegistrationInfo userRegistrationInfo);

        Task LogoutAsync();

        Task ClearSessionAsync();

        Task CheckHealthAsync(CancellationToken cancellationToken = default);

        bool CheckFirstLogin();
    }
}
