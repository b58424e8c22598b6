namespace WelneRo.ZalnoRel.Application.Facebook
{
    /// <summary>
    /// The Facebook user of the current login: its user id and access token.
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
