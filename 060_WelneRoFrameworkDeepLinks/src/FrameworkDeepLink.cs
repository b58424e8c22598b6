using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;

namespace WelneRo.Framework.DeepLinks
{
    public sealed class FrameworkDeepLink
    {
        /// <exception cref="ArgumentNullException">
        /// Throw when <paramref name="uri"/> is <see langword="null"/>.
        /// </exception>
        public FrameworkDeepLink(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            Uri = uri;
            // An empty query yields an empty collection, so QueryParameters is never null.
            QueryParameters = !string.IsNullOrEmpty(Uri.Query) ? HttpUtility.ParseQueryString(Uri.Query) : new NameValueCollection();
        }

        public Uri Uri { get; }
        public NameValueCollection QueryParameters { get; }

        /// <exception cref="ArgumentNullException">
        /// Thrown when <paramref name="target"/> is <see langword="null"/>.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Thrown when <paramref name="target"/> is <see langword="null"/> or <see cref="string.Empty"/>.
        /// </exception>
        public bool IsTargetedTo(string target)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }
            else if (string.IsNullOrEmpty(target))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(target));
            }

            var deepLinkSegment = Uri.Segments
                .Skip(1)
                .FirstOrDefault()
                ?.TrimEnd('/');

            //NOTE: https://stackoverflow.com/a/3098430/8025298 - C#.NET: Comparing Strings, and Being Mindful of Case
            return string.Equals(target, deepLinkSegment, StringComparison.OrdinalIgnoreCase);
        }

        public bool TryGetNotEmptyTargetId(out string targetId)
        {
            targetId = Uri.Segments
                .Skip(2)
                .FirstOrDefault()
                ?.TrimEnd('/');

            return !string.IsNullOrEmpty(targetId);
        }

        public bool TryGetLongTargetId(out long targetId)
        {
            targetId = default;

            // Fails both for a missing id and for one that is not a valid long, e.g. "abc" or a
            // value past long.MaxValue.
            return TryGetNotEmptyTargetId(out var stringTargetId)
                   && long.TryParse(stringTargetId, out targetId);
        }
    }
}
