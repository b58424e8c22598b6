/*
 * Fans each tracked event out to every registered analytics service, logging any one service's
 * exception so that the remaining services are still called.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using WelneRo.Framework.Logging;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics
{
    internal class CompositeAnalyticsTracker : IAnalyticsService
    {
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<CompositeAnalyticsTracker>();

        /// <summary>
        /// A concurrent bag allows trackers to be added from any thread. It keeps duplicates, so a
        /// tracker registered twice gets each event twice, and it gives no ordering among trackers.
        /// </summary>
        private ConcurrentBag<IAnalyticsService> _trackers = new ConcurrentBag<IAnalyticsService>();

        public void RegisterTracker(IAnalyticsService tracker)
        {
            // A null tracker is ignored without error.
            if (tracker != null)
            {
                _trackers.Add(tracker);
            }
        }

        public void TrackEvent(AnalyticsEvent analyticsEvent)
        {
            // Iterates a snapshot list, so a tracker registered during this loop is not called for
            // the current event.
            foreach (IAnalyticsService tracker in _trackers.ToList())
            {
                try
                {
                    tracker.TrackEvent(analyticsEvent);
                }
                catch (Exception e)
                {
                    _logger.LogError(e, $"Error occured during tracking of event {{@Event}}.", analyticsEvent);
                }
            }
        }
    }
}
