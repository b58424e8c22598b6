/*
 * Mirrors the Facebook invite-code helpers for sign-up parameters, keeping the code in
 * AdditionalInfo under the same key string.
 */
using FlexiMvvm;
using FlexiMvvm.Collections;
using WelneRo.Framework.Core.Services.Authentication.SignUp;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    public static class SignUpParametersBaseExtensions
    {
        public const string InviteCodeKey = "InviteCodeKey";

        public static SignUpParametersBase SetInviteCode(
            this SignUpParametersBase signUpParametersBase,
            string inviteCode)
        {
            // Overwrites any earlier code and returns the instance for chaining.
            signUpParametersBase.NotNull().AdditionalInfo.NotNull()[InviteCodeKey] = inviteCode;
            return signUpParametersBase;
        }

        public static string GetInviteCode(
            this SignUpParametersBase signUpParametersBase)
        {
            // A missing key leaves inviteCode null, and that null is returned.
            signUpParametersBase.NotNull().AdditionalInfo.NotNull().TryGetValue(InviteCodeKey, out string inviteCode);
            return inviteCode;
        }
    }
}
