/*
 * Treats a link as usable only when it is non-blank and parses as a well-formed absolute URI.
 */
using System;

namespace WelneRo.BrilaRex.Common.ExternalLinks
{
    public static class ExternalLinksExtensions
    {
        public static bool IsExternalLinkValid(this string externalLink)
        {
            return !String.IsNullOrWhiteSpace(externalLink) && Uri.IsWellFormedUriString(externalLink, UriKind.Absolute);
        }
    }
}
