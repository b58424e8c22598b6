/*
 * Flattens an analytics event's parameters into an Android Bundle, writing each supported value
 * type with its matching typed put and turning nested event collections into arrays of sub-bundles
 * by recursion.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using WelneRo.Framework.Application.Analytics;

namespace WelneRo.Framework.Presentation
{
    public static class AnalyticsEventExtensions
    {
        /// <summary>
        /// Keys come straight from the parameter map, so a later key can't collide within one
        /// bundle.
        /// </summary>
        public static Bundle ConvertToAnalyticsParameters(this AnalyticsEvent analyticsEvent)
        {
            var bundle = new Bundle();
            
            foreach (var param in analyticsEvent.Params)
            {
                switch (param.Value)
                {
                    case string value:
                        bundle.PutString(param.Key, value);
                        continue;
                    case int value:
                        bundle.PutInt(param.Key, value);
                        continue;
                    case long value:
                        bundle.PutLong(param.Key, value);
                        continue;
                    case double value:
                        bundle.PutDouble(param.Key, value);
                        continue;
                    // Each nested event is converted the same way, so nesting can go to any depth;
                    // an empty collection still stores an empty array.
                    case IEnumerable<AnalyticsEvent> value:
                        var bundles = new List<Bundle>();
                        
                        foreach (var analyticsSubEvent in value)
                        {
                            var subBundle = analyticsSubEvent.ConvertToAnalyticsParameters();
                            
                            bundles.Add(subBundle);
                        }
                        
                        bundle.PutParcelableArray(param.Key, bundles.ToArray());
                        break;
                    // Null values and unlisted types such as float or bool match no case and are
                    // left out of the bundle.
                    default:
                        continue;
                }
            }
            
            return bundle;
        }
    }
}
