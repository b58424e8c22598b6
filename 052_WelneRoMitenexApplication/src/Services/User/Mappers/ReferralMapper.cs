/*
 * Turns a platform referral into the framework Referral, carrying over its code and URL.
 */
using WelneRo.Framework.User;

namespace WelneRo.Mitenex.Application.Services.User.Mappers
{
    public static class ReferralMapper
    {
        public static Referral ToDomain(this Platform.Client.Services.Platform.Models.Referral referral)
        {
            return new Referral(referral.Code, referral.Url);
        }
    }
}
