/*
 * Fans each event out to every registered tracker. RegisterTracker ignores null and adds to a
 * concurrent bag. TrackEvent loops over a snapshot list, so trackers registered during tracking do
 * not disturb the loop. The bag is unordered, so trackers run in no fixed order.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Application.Analytics
{
    internal class CompositeAnalyticsTracker : IAnalyticsTracker
    {
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<CompositeAnalyticsTracker>();
        private ConcurrentBag<IAnalyticsTracker> _trackers = new ConcurrentBag<IAnalyticsTracker>();

        public void RegisterTracker( IAnalyticsTracker tracker )
        {
            if( tracker != null )
            {
                _trackers.Add( tracker );
            }
        }

        public void TrackEvent( AnalyticsEvent analyticsEvent )
        {
            foreach( var tracker in _trackers.ToList() )
            {
                // A tracker that throws is logged and skipped, so the remaining trackers still
                // receive the event.
                try
                {
                    tracker.TrackEvent( analyticsEvent );
                }
                catch( Exception exception )
                {
                    _logger.LogError( exception, "Error occured during tracking of event {@Event}.", analyticsEvent );
                }
            }
        }
    }
}
