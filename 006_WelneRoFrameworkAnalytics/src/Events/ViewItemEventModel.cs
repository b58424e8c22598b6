/*
 * View-item event that carries only a product list, which must be non-null at construction. Each
 * converter creates a view_item event and stores the converted list under the items key. The
 * Firebase path sets the key unconditionally with the params factory, while the App Insights path
 * converts with the context alone and writes through the JSON conditional setter. Unlike the
 * purchase model, neither converter sets IncludeBrandName.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;

namespace WelneRo.Framework.Analytics.Events
{
    public class ViewItemEventModel : AnalyticsEventModelBase
    {
        /// <summary>
        /// An empty sequence is accepted, and only null throws; the sequence is kept by reference
        /// and enumerated during each conversion.
        /// </summary>
        public ViewItemEventModel(IEnumerable<ProductListItemParamsModel> items)
        {
            if (items is null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            Items = items;
        }

        public IEnumerable<ProductListItemParamsModel> Items { get; }

        public override async Task<IFirebaseAnalyticsEvent> ToFirebaseAnalyticsEventAsync(IAnalyticsContext context,
                                                                                          IFirebaseAnalyticsEventParamsFactory eventParamsFactory)
        {
            var firebaseAnalyticsEvent = new FirebaseAnalyticsEvent(
                eventName: FirebaseAnalyticsEventName.ViewItem,
                eventParams: eventParamsFactory.Create());

            var items =
                await Items.ToRequiredFirebaseAnalyticsEventParamsAsync(context, eventParamsFactory)
                           .ConfigureAwait(false);

            firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.Items, items);

            return firebaseAnalyticsEvent;
        }

        public override async Task<IAppInsightsAnalyticsEvent> ToAppInsightsEventAsync(IAnalyticsContext context, IAppInsightsEventParamsFactory eventParamsFactory)
        {
            var appInsightsEvent = new AppInsightsAnalyticsEvent(
                AppInsightsEventName.ViewItem,
                eventParamsFactory.Create());

            // The context is passed but not the parameter factory, so this conversion differs from
            // the Firebase one above.
            var eventParams = await Items.ToRequiredAppInsightsEventParamsAsync(context).ConfigureAwait(false);

            appInsightsEvent.Parameters.TrySetIfJsonValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Items, eventParams);

            return appInsightsEvent;
        }
    }
}
