/*
 * Converts an analytics event's parameter map into an Android Bundle. It recurses into nested
 * event lists so that each list becomes an array of bundles under its parent key.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using WelneRo.ZalnoRel.Infrastructure.Analytics;

namespace WelneRo.ZalnoRel.Droid.Infrastructure.Analytics
{
    public static class AnalyticsEventExtensions
    {
        public static Bundle ConvertToAnalyticsParameters(this AnalyticsEvent analyticsEvent)
        {
            // Only string, int, long, double and sequences of AnalyticsEvent are copied. Any other
            // value type, and null, matches no case and is left out. Example: params {name:"x",
            // qty:2, items:[e1,e2]} give a bundle holding a string, an int and a two-bundle
            // parcelable array.
            var bundle = new Bundle();

            foreach (var analyticsParam in analyticsEvent.Params)
            {
                switch (analyticsParam.Value)
                {
                    case string stringValue:
                        bundle.PutString(analyticsParam.Key, stringValue);
                        break;
                    case int intValue:
                        bundle.PutInt(analyticsParam.Key, intValue);
                        break;
                    case long longValue:
                        bundle.PutLong(analyticsParam.Key, longValue);
                        break;
                    case double doubleValue:
                        bundle.PutDouble(analyticsParam.Key, doubleValue);
                        break;
                    // Each nested event is converted by this same method, so lists inside list
                    // items are handled to any depth.
                    case IEnumerable<AnalyticsEvent> itemEvents:
                        List<Bundle> itemBundle = new List<Bundle>();

                        foreach (var itemEvent in itemEvents)
                        {
                            Bundle itemAnalyticsBundle = itemEvent.ConvertToAnalyticsParameters();
                            itemBundle.Add(itemAnalyticsBundle);
                        }
                        
                        bundle.PutParcelableArray(analyticsParam.Key, itemBundle.ToArray());
                        break;
                }
            }

            return bundle;
        }
    }
}
