namespace WelneRo.Framework.Core.Services.Facebook
{
    /// <summary>
    /// The Facebook user id and access token of the current Facebook login.
    /// </summary>
    public class FacebookUser
    {
        public FacebookUser(string userId, string token)
        {
            UserId = userId;
            Token = token;
        }

        public string UserId { get; }

        public string Token { get; }
    }
}
