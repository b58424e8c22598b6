/*
 * Returns the referral data from the user's short profile, turning a missing profile or a missing
 * referral into distinct exceptions.
 */
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.User;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.User.Commands
{
    public class GetReferralCodeCommand : IGetReferralCodeCommand
    {
        private readonly IUserShortProfileService _userShortProfile;

        public GetReferralCodeCommand(IUserShortProfileService userShortProfile)
        {
            _userShortProfile = userShortProfile;
        }

        public async Task<Referral> InvokeAsync(CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Passing false allows a stored short profile to be reused instead of fetched again;
            // with UserShortProfileService a guest also yields null here.
            var profile = await _userShortProfile.GetShortProfileAsync(false, cancellationToken)
                .ConfigureAwait(continueOnCapturedContext: false);

            if (profile == null)
            {
                throw new UserProfileException(Strings.Exception_GetProfileFailed, innerException: null);
            }

            if (profile.Referral == null)
            {
                // A profile without referral data raises ReferralCodeNotFound, so callers can tell
                // this case apart from a failed profile read.
                throw new ReferralCodeNotFound(Strings.Exception_UserProfile_ReferralCode_Not_Found, innerException: null);
            }
            return profile.Referral;
        }
    }
}
