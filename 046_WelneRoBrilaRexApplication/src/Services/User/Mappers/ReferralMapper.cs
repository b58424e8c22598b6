/*
 * Copies a platform referral's code and URL into the framework Referral.
 */
using WelneRo.Framework.User;

namespace WelneRo.BrilaRex.Application.Services.User.Mappers
{
    public static class ReferralMapper
    {
        public static Referral ToDomain(this Platform.Client.Services.Platform.Models.Referral referral)
        {
            return new Referral(referral.Code, referral.Url);
        }
    }
}
