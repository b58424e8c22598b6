/*
 * Sends a navigation_buttons event that records the screen the user left and the item they went
 * to.
 */
using WelneRo.Framework.Application.Analytics;

namespace WelneRo.BrilaRex.Application
{
    public static class AnalyticsNavigationExtensions
    {
        public static void TrackNavigationByItems(this IAnalytics service, string navigatedFrom, string navigatedTo)
        {
            var analyticsEvent = service?.EventFactory?.BuildEvent("navigation_buttons");

            if (analyticsEvent != null)
            {
                // navigatedTo is added as the item under content navigation, and navigatedFrom is
                // added as the screen name.
                analyticsEvent
                    .AddContentAndItemParameters("navigation", navigatedTo)
                    .AddScreenNameParameters(navigatedFrom);

                service?.Tracker?.TrackEvent(analyticsEvent);
            }
        }
    }
}
