namespace WelneRo.Framework.Core.Services.Authentication.SignInApple
{
    /// <summary>
    /// Apple user id, authorization code and the name and email Apple handed back, plus caller
    /// parameters. DeviceId is filled before the server call.
    /// </summary>
    public class SignInAppleCredentials<TAppleAdditionalParameters> : UserClaimsBase
        where TAppleAdditionalParameters : AppleAdditionalParametersBase
    {
        public SignInAppleCredentials(string userId, string accessToken, string email, SocialSignInUserInfo userInfo,
            TAppleAdditionalParameters additionalParameters)
        {
            UserId = userId;
            AccessToken = accessToken;
            Email = email;
            UserInfo = userInfo;
            AdditionalParameters = additionalParameters;
        }

        public string UserId { get; private set; }

        public string AccessToken { get; private set; }

        public string Email { get; private set; }

        public SocialSignInUserInfo UserInfo { get; private set; }

        public TAppleAdditionalParameters AdditionalParameters { get; private set; }
    }
}
