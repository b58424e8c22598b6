/*
 * Holds an Apple sign-in user's identifier, authorization code, email and names as read-only
 * properties set once by the constructor; no argument is checked, so any of them may be null.
 */
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Apple
{
    public class AppleUser
    {
        public AppleUser(string userId, string authorizationCode, string email, string firstName, string lastName)
        {
            UserId = userId;
            AuthorizationCode = authorizationCode;
            Email = email;
            FirstName = firstName;
            LastName = lastName;
        }

        public string UserId { get; }
        public string AuthorizationCode { get; }
        public string Email { get; }

        public string FirstName { get; }
        public string LastName { get; }
    }
}
