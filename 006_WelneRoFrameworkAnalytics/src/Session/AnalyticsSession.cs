/*
 * One analytics session: a random GUID id plus a UTC expiry fixed at creation. IsValid turns false
 * once that lifetime has passed.
 */
using System;

namespace WelneRo.Framework.Analytics.Session
{
    internal sealed class AnalyticsSession
    {
        private readonly DateTime _expiresAt;

        public AnalyticsSession(TimeSpan sessionLifetime)
        {
            SessionId = Guid.NewGuid().ToString();
            _expiresAt = DateTime.UtcNow.Add(sessionLifetime);
        }

        public string SessionId { get; }

        /// <summary>
        /// Both times are UTC, so time zone or daylight-saving changes on the device do not shift
        /// the expiry.
        /// </summary>
        internal bool IsValid() => !string.IsNullOrWhiteSpace(SessionId) && _expiresAt > DateTime.UtcNow;
    }
}
