/*
 * Copies an authentication result field by field into a new SessionInfo, converting the nested
 * user profile and its referral into session types along the way.
 */
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.Framework.User.Session
{
    /// <summary>
    /// Maps a platform sign-in or token refresh result to the session that is stored.
    /// </summary>
    public static class AuthenticationResultExtensions
    {
        public static SessionInfo ToSessionInfo(this IAuthenticationResult authenticationResult)
        {
            // Token, refresh token, expiry, guest flag and information are copied as they are. A
            // null User gives a session with a null user rather than an empty one.
            return new SessionInfo
            {
                AuthToken = authenticationResult.Token,
                RefreshToken = authenticationResult.RefreshToken,
                TokenExpirationDate = authenticationResult.TokenExpirationDate,
                IsGuest = authenticationResult.IsGuest,
                User = authenticationResult.User?.ToSessionUser(),
                Information = authenticationResult.Information
            };
        }

        private static SessionUser ToSessionUser(this IUserProfile userProfile)
        {
            // A null referral stays null. Otherwise only its code and URL are kept, in a new
            // Referral.
            var referral = userProfile.Referral == null
                ? null
                : new Referral(userProfile.Referral.Code, userProfile.Referral.Url);

            return new SessionUser(
                userProfile.Id,
                userProfile.AppleUserId,
                userProfile.FirstName,
                userProfile.UserAsQrCode,
                referral);
        }
    }
}
