/*
 * Pairs a Facebook user id and access token with caller-supplied additional parameters of the
 * chosen subtype. It also inherits the device id and token fields, which the sign-in service fills
 * in before sending.
 */
namespace WelneRo.Framework.Core.Services.Authentication.SignInFacebook
{
    public class SignInFacebookCredentials<TFacebookAdditionalParameters> : UserClaimsBase
        where TFacebookAdditionalParameters : FacebookAdditionalParametersBase
    {
        public SignInFacebookCredentials(string userId, string accessToken,
            TFacebookAdditionalParameters additionalParameters)
        {
            UserId = userId;
            AccessToken = accessToken;
            AdditionalParameters = additionalParameters;
        }

        public string UserId { get; private set; }

        public string AccessToken { get; private set; }

        public TFacebookAdditionalParameters AdditionalParameters { get; private set; }
    }
}
