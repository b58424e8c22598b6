/*
 * Stores and reads an invite code in the AdditionalInfo dictionary of Facebook sign-in parameters
 * under a fixed key.
 */
using FlexiMvvm;

namespace WelneRo.Framework.Core.Services.Authentication.SignInFacebook
{
    public static class FacebookAdditionalParametersBaseExtensions
    {
        /// <summary>
        /// The key string equals the constant's own name, the same text used by the sign-up
        /// parameter extensions.
        /// </summary>
        public const string InviteCodeKey = nameof(InviteCodeKey);

        /// <summary>
        /// Overwrites any earlier code and returns the same instance, so calls can be chained.
        /// </summary>
        public static FacebookAdditionalParametersBase SetInviteCode(this FacebookAdditionalParametersBase facebookAdditionalParametersBase, string inviteCode)
        {
            facebookAdditionalParametersBase.NotNull(nameof(SetInviteCode)).AdditionalInfo
                .NotNull(nameof(SetInviteCode))[InviteCodeKey] = inviteCode;
            return facebookAdditionalParametersBase;
        }

        public static string GetInviteCode(this FacebookAdditionalParametersBase facebookAdditionalParametersBase)
        {
            // TryGetValue leaves inviteCode null when no code was set.
            facebookAdditionalParametersBase.NotNull(nameof(GetInviteCode)).AdditionalInfo
                .NotNull(nameof(GetInviteCode))
                .TryGetValue(InviteCodeKey, out var inviteCode);
            return inviteCode;
        }
    }
}
