using WelneRo.Framework.User;
using WelneRo.Framework.User.Session;
using P = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    /// <summary>
    /// Provides methods to maps MITENEX Platform models to framework models.
    /// </summary>
    public static class SessionMapper
    {
        /// <summary>
        /// Maps authentication response from Platform to framework model.
        /// </summary>
        /// <param name="authenticationResult">Authentication result from Platform.</param>
        /// <returns>Converted session info.</returns>
        public static SessionInfo MapToSessionInfo(this P.AuthenticationResult authenticationResult)
        {
            return new SessionInfo
            {
                AuthToken = authenticationResult.Token,
                Information = authenticationResult.Information,
                IsGuest = authenticationResult.IsGuest,
                RefreshToken = authenticationResult.RefreshToken,
                TokenExpirationDate = authenticationResult.TokenExpirationDate,
                User = authenticationResult.User?.MapToSessionUser()
            };
        }

        /// <summary>
        /// Referral must not be null here, because its Code and Url are read without a null check.
        /// </summary>
        private static SessionUser MapToSessionUser(
            this P.UserProfile userProfile)
        {
            return new SessionUser(
                userProfile.Id,
                userProfile.AppleUserId,
                userProfile.FirstName,
                userProfile.UserAsQrCode,
                new Referral(userProfile.Referral.Code, userProfile.Referral.Url)
            );
        }
    }
}
