/*
 * Stores and reads an invite code in the AdditionalInfo dictionary of sign-up parameters under a
 * fixed key.
 */
using FlexiMvvm;

namespace WelneRo.Framework.Core.Services.Authentication.SignUp
{
    public static class SignUpParametersBaseExtensions
    {
        /// <summary>
        /// Same key text as the Facebook parameter extensions use.
        /// </summary>
        public const string InviteCodeKey = nameof(InviteCodeKey);

        public static SignUpParametersBase SetInviteCode(this SignUpParametersBase signUpParametersBase, string inviteCode)
        {
            signUpParametersBase.NotNull(nameof(SetInviteCode)).AdditionalInfo
                .NotNull(nameof(SetInviteCode))[InviteCodeKey] = inviteCode;
            return signUpParametersBase;
        }

        public static string GetInviteCode(this SignUpParametersBase signUpParametersBase)
        {
            // Returns null when no invite code has been set.
            signUpParametersBase.NotNull(nameof(GetInviteCode)).AdditionalInfo.NotNull(nameof(GetInviteCode))
                .TryGetValue(InviteCodeKey, out var inviteCode);
            return inviteCode;
        }
    }
}
