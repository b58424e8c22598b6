namespace WelneRo.Framework.Core.Services.Apple
{
    /// <summary>
    /// The Apple account data handed back by a successful Apple sign-in.
    /// </summary>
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
