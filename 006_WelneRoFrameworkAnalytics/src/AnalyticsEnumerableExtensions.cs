/*
 * Converts a sequence of event parameter models into backend-ready forms. Every item is converted
 * concurrently with Task.WhenAll. The Firebase variant returns one params object per item, and the
 * App Insights variant joins the items' nested parameter strings into one bracketed text.
 */
using WelneRo.Framework.Analytics.Events;
using WelneRo.Framework.Analytics.Firebase;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace WelneRo.Framework.Analytics
{
    internal static class AnalyticsEnumerableExtensions
    {
        public static async Task<IReadOnlyList<IFirebaseAnalyticsEventParams>> ToRequiredFirebaseAnalyticsEventParamsAsync(
            this IEnumerable<AnalyticsEventParamsModelBase> items,
            IAnalyticsContext context,
            IFirebaseAnalyticsEventParamsFactory eventParamsFactory)
        {
            // Task.WhenAll returns results in source order, so the list lines up with items. If
            // any conversion throws, the await rethrows and no list is returned.
            var eventParamsCollection = await Task
                .WhenAll(items.Select(async (item) => await item.ToRequiredFirebaseAnalyticsEventParamsAsync(context, eventParamsFactory).ConfigureAwait(false)))
                .ConfigureAwait(false);

            return eventParamsCollection.ToList();
        }

        public static async Task<string> ToRequiredAppInsightsEventParamsAsync(this IEnumerable<AnalyticsEventParamsModelBase> items,
            IAnalyticsContext context)
        {
            var nestedParameters = (await Task.WhenAll(items.Select(async (item) => await
                        item.ToAppInsightsRequiredNestedParametersAsync(context)
                            .ConfigureAwait(false)
                )).ConfigureAwait(false)).ToList();

            // Example: nested strings "{a}" and "{b}" give "[{a},{b}]". An empty sequence gives
            // "[]".
            return $"[{string.Join(",", nestedParameters)}]";
        }
    }
}
