/*
 * Stores and reads an invite code in the AdditionalInfo dictionary of Facebook sign-in parameters
 * under a fixed key, so the code travels with those parameters; SetInviteCode returns the same
 * instance for chaining.
 */
using FlexiMvvm;
using FlexiMvvm.Collections;
using WelneRo.Framework.Core.Services.Authentication.SignInFacebook;

namespace WelneRo.Mitenex.Application.Services.Authentication.Mappers
{
    public static class FacebookAdditionalParametersBaseExtensions
    {
        public const string InviteCodeKey = "InviteCodeKey";

        public static FacebookAdditionalParametersBase SetInviteCode(
            this FacebookAdditionalParametersBase facebookAdditionalParametersBase,
            string inviteCode)
        {
            // Indexer assignment adds the key or overwrites a code set earlier.
            facebookAdditionalParametersBase
                .NotNull()
                .AdditionalInfo
                .NotNull()[InviteCodeKey] = inviteCode;
            return facebookAdditionalParametersBase;
        }

        public static string GetInviteCode(
            this FacebookAdditionalParametersBase facebookAdditionalParametersBase)
        {
            // TryGetValue leaves inviteCode null when the key is absent, so a missing code yields
            // null rather than an exception.
            facebookAdditionalParametersBase.NotNull()
                .AdditionalInfo
                .NotNull()
                .TryGetValue(InviteCodeKey, out string inviteCode);

            return inviteCode;
        }
    }
}
