/*
 * Accepts a link only if it is not blank and parses as a well-formed absolute URI, so the empty
 * string that ExternalLinks returns fails.
 */
using System;

namespace WelneRo.Mitenex.Common.ExternalLinks
{
    public static class ExternalLinksExtensions
    {
        public static bool IsExternalLinkValid(this string externalLink)
        {
            return !string.IsNullOrWhiteSpace(externalLink) && Uri.IsWellFormedUriString(externalLink, UriKind.Absolute);
        }
    }
}
