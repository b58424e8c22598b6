/*
 * Email and password, fixed at construction, plus the inherited notification tokens that
 * LoginAsync puts into its sign-in request.
 */
namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    public class UserLoginCredentials : UserClaimsBase
    {
        public UserLoginCredentials(string email, string password)
        {
            Email = email;
            Password = password;
        }

        public string Email { get; private set; }

        public string Password { get; private set; }
    }
}
