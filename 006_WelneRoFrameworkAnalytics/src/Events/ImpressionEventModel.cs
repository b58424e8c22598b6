/*
 * Wraps a product list into a view-item-list event for Firebase and for Application Insights. The
 * constructor rejects a null list. Each conversion creates fresh parameters from the factory and
 * adds only the converted items, using the same item converters as the checkout event.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;

namespace WelneRo.Framework.Analytics.Events
{
    public sealed class ImpressionEventModel : AnalyticsEventModelBase
    {
        public ImpressionEventModel(IEnumerable<ProductListItemParamsModel> items)
        {
            if (items == null) throw new ArgumentNullException(nameof(items));
            Items = items;
        }

        public IEnumerable<ProductListItemParamsModel> Items { get; }

        public override async Task<IFirebaseAnalyticsEvent> ToFirebaseAnalyticsEventAsync(
            IAnalyticsContext context, IFirebaseAnalyticsEventParamsFactory eventParamsFactory)
        {
            var firebaseAnalyticsEvent = new FirebaseAnalyticsEvent(
                FirebaseAnalyticsEventName.ViewItemList,
                eventParamsFactory.Create());

            // The item list is awaited inside the argument list, so every item is converted before
            // Set runs.
            firebaseAnalyticsEvent.Params.Set(
                FirebaseAnalyticsEventParamName.Items,
                await Items.ToRequiredFirebaseAnalyticsEventParamsAsync(context, eventParamsFactory)
                    .ConfigureAwait(false));

            return firebaseAnalyticsEvent;
        }

        public override async Task<IAppInsightsAnalyticsEvent> ToAppInsightsEventAsync(
            IAnalyticsContext context, IAppInsightsEventParamsFactory eventParamsFactory)
        {
            var appInsightsEvent = new AppInsightsAnalyticsEvent(
                AppInsightsEventName.ViewItemList,
                eventParamsFactory.Create());

            var requiredAppInsightsEventParams =
                await Items.ToRequiredAppInsightsEventParamsAsync(context).ConfigureAwait(false);

            // The items are set through the JSON-aware helper, so the key is written only if the
            // combined item text is not blank.
            appInsightsEvent.Parameters.TrySetIfJsonValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Items,
                requiredAppInsightsEventParams);

            return appInsightsEvent;
        }
    }
}
