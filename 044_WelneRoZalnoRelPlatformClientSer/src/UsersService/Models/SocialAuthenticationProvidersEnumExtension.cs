/*
 * Converts SocialAuthenticationProviders values to and from the exact strings "Facebook" and
 * "Apple". Both directions return null for anything else, so a round trip holds only for these two
 * members.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models
{
    internal static class SocialAuthenticationProvidersEnumExtension
    {
        internal static string ToSerializedValue(this SocialAuthenticationProviders? value)
        {
            // A null input stays null, and any other value is unwrapped and passed to the
            // non-nullable overload.
            return value == null ? null : ((SocialAuthenticationProviders)value).ToSerializedValue();
        }

        internal static string ToSerializedValue(this SocialAuthenticationProviders value)
        {
            switch (value)
            {
                case SocialAuthenticationProviders.Facebook:
                    return "Facebook";
                case SocialAuthenticationProviders.Apple:
                    return "Apple";
            }
            return null;
        }

        internal static SocialAuthenticationProviders? ParseSocialAuthenticationProviders(this string value)
        {
            // Matching is case-sensitive, so "facebook" or a null string yields null.
            switch (value)
            {
                case "Facebook":
                    return SocialAuthenticationProviders.Facebook;
                case "Apple":
                    return SocialAuthenticationProviders.Apple;
            }
            return null;
        }
    }
}
