/*
 * Reports upsell picker items to analytics as impression and view-item events. Each item becomes a
 * product list entry flagged as a suggested sell, with a 1-based position. Both methods check
 * their arguments, send nothing for an empty sequence, and build the event inside a delegate
 * passed to the shared AppAnalytics instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Analytics.Events;
using WelneRo.Framework.Ordering.Upsells.Views;

namespace WelneRo.Framework.Ordering
{
    public static class AnalyticsExtensions
    {
        public static void TrackImpression(this AppAnalytics analytics, IEnumerable<UpsellPickerItemViewModel> items)
        {
            if (analytics is null)
            {
                throw new ArgumentNullException(nameof(analytics));
            }
            if (items is null)
            {
                throw new ArgumentNullException(nameof(items));
            }
            // Any stops at the first element, so an empty sequence produces no event at all.
            if (items.Any())
            {
                // Position is the zero-based Select index plus one, so items A, B and C get
                // positions 1, 2 and 3. Select is deferred, so items is enumerated again whenever
                // the event's collection is read.
                AppAnalytics.Instance.TrackEvent(() => 
                    new ImpressionEventModel(
                        items.Select((x, i) => new ProductListItemParamsModel(x.Name, x.ProductId, i + 1, 1, null, null, isSuggestedSell: true)
                        )));
            }
        }

        public static void TrackViewItem(this AppAnalytics analytics, IEnumerable<UpsellPickerItemViewModel> items)
        {
            if (analytics is null)
            {
                throw new ArgumentNullException(nameof(analytics));
            }
            if (items is null)
            {
                throw new ArgumentNullException(nameof(items));
            }
            if (items.Any())
            {
                // Uses the same mapping as TrackImpression, so one list gets matching positions in
                // both events.
                AppAnalytics.Instance.TrackEvent(() =>
                    new ViewItemEventModel(
                        items.Select((x, i) => new ProductListItemParamsModel(x.Name, x.ProductId, i + 1, 1, null, null, isSuggestedSell: true)
                        )));
            }
        }
    }
}
