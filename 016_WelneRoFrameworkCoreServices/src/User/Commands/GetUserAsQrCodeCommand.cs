/*
 * Returns the user's QR code string from the short profile, following the same lookup and failure
 * steps as the referral code command.
 */
using WelneRo.Framework.Core.Resources;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    public class GetUserAsQrCodeCommand : IGetUserAsQrCodeCommand
    {
        private readonly IUserShortProfileService _userShortProfile;

        public GetUserAsQrCodeCommand(IUserShortProfileService userShortProfile)
        {
            _userShortProfile = userShortProfile;
        }

        public async Task<string> InvokeAsync(CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // False lets a stored short profile be reused; null comes back when no profile is
            // available, including for guests under UserShortProfileService.
            var profile = await _userShortProfile.GetShortProfileAsync(false, cancellationToken)
                .ConfigureAwait(continueOnCapturedContext: false);

            if (profile == null)
            {
                throw new UserProfileException(Strings.Exception_GetProfileFailed, innerException: null);
            }

            // A missing QR value is reported with ReferralCodeNotFound and the referral-code
            // message, so callers must catch that type for this case too.
            if (profile.UserAsQrCode == null)
            {
                throw new ReferralCodeNotFound(Strings.Exception_UserProfile_ReferralCode_Not_Found, innerException: null);
            }
            return profile.UserAsQrCode;
        }
    }
}
