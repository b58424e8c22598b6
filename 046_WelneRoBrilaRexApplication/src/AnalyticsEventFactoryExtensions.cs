using WelneRo.Framework.Application.Analytics;

namespace WelneRo.BrilaRex.Application
{
    /// <summary>
    /// Extensions return the same event they receive, so they can be chained; a null event passes
    /// through unchanged.
    /// </summary>
    public static class AnalyticsEventFactoryExtensions
    {
        /// <summary>
        /// This adds a location name for when a user is meant to select a location, in either the browse
        /// locations page or in the sign up flow.
        /// 
        /// This will add the location name only if it is not null, empty, or consists of only whitespace.
        /// </summary>
        public static AnalyticsEvent AddLocationNameParameters(this AnalyticsEvent analyticsEvent, string locationName)
        {
            // A blank name leaves any existing "location_name" untouched rather than clearing it.
            if (analyticsEvent != null && !string.IsNullOrWhiteSpace(locationName))
            {
                analyticsEvent.Params["location_name"] = locationName;
            }

            return analyticsEvent;
        }

        /// <summary>
        /// isAsap refers to value selected by a user in the respective pickup/delivery page when 
        /// selecting "ASAP" or "later". If selecting "ASAP", that will return true.
        /// </summary>
        public static AnalyticsEvent AddIsAsapParameters(this AnalyticsEvent analyticsEvent, bool isAsap)
        {
            if (analyticsEvent != null)
            {
                // Recorded as the string "asap" or "later", never as a boolean.
                analyticsEvent.Params["asap_later"] = isAsap ? "asap" : "later";
            }

            return analyticsEvent;
        }
    }
}
