/*
 * Carries an email and password set once by the constructor, plus the device and
 * notification-token fields inherited from UserClaimsBase.
 */
namespace WelneRo.Framework.Core.Services.Authentication.SignInCredentials
{
    public class SignInCredentialsBase : UserClaimsBase
    {
        public SignInCredentialsBase(string email, string password)
        {
            Email = email;
            Password = password;
        }

        public string Email { get; private set; }

        public string Password { get; private set; }
    }
}
