using Kochava;
using WelneRo.Framework.Application.Analytics;

namespace WelneRo.BrilaRex.Droid.Infrastructure.Analytics
{
    /// <summary>
    /// Sends every event to Kochava as a custom event under its own name.
    /// </summary>
    public class KochavaAnalyticsTracker : IAnalyticsTracker
    {
        public void TrackEvent(AnalyticsEvent analyticsEvent)
        {
            new KochavaTrackerEvent(analyticsEvent.EventName).Send();
        }
    }
}
