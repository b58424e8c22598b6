/*
 * Holds the current analytics session and replaces it once it has expired. The 30 minutes count
 * from when the session was created, not from the last event.
 */
using System;

namespace WelneRo.Framework.Analytics.Session
{
    public class AnalyticsSessionProvider : IAnalyticsSessionProvider
    {
        private readonly object _locker = new object();
        private AnalyticsSession? _session;
        private TimeSpan _sessionLifetime = TimeSpan.FromMinutes(30);

        public string GetSessionId()
        {
            // Throws until UpdateSessionIfNeeded has created the first session.
            if (string.IsNullOrWhiteSpace(_session?.SessionId))
            {
                throw new InvalidOperationException("Cannot get session id value");
            }

            return _session.SessionId;
        }

        public bool UpdateSessionIfNeeded()
        {
            lock (_locker)
            {
                // True when there is no session or it has expired, because null?.IsValid() gives
                // null, which is not true.
                if (_session?.IsValid() != true)
                {
                    _session = new AnalyticsSession(_sessionLifetime);
                    return true;
                }
                return false;
            }
        }
    }
}
