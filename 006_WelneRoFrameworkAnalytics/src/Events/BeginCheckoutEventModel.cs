/*
 * Builds the begin-checkout event for Firebase and Application Insights from a basket total, a
 * currency and a product list. Both conversions follow the same order. They create fresh
 * parameters, add optional currency and value, the guest flag and user id from the context, a UTC
 * start timestamp, and the fixed item-name and screen-name markers. Last, they convert the product
 * list asynchronously. Firebase receives the items as nested Firebase parameters, while
 * Application Insights receives them through the JSON-aware setter under its own item key.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;

namespace WelneRo.Framework.Analytics.Events
{
    public class BeginCheckoutEventModel : AnalyticsEventModelBase
    {
        /// <summary>
        /// No argument is checked here; a null or blank currency is simply skipped when the events
        /// are built.
        /// </summary>
        public BeginCheckoutEventModel(double totalPrice, string currency,
            IEnumerable<ProductListItemParamsModel> items)
        {
            TotalPrice = totalPrice;
            Currency = currency;
            Items = items;
        }

        public IEnumerable<ProductListItemParamsModel> Items { get; }

        public string Currency { get; }

        /// <summary>
        /// The type is nullable, but the constructor takes a plain double, so a value is always
        /// present and always sent.
        /// </summary>
        public double? TotalPrice { get; }

        public override async Task<IFirebaseAnalyticsEvent> ToFirebaseAnalyticsEventAsync(IAnalyticsContext context,
            IFirebaseAnalyticsEventParamsFactory eventParamsFactory)
        {
            var firebaseAnalyticsEvent = new FirebaseAnalyticsEvent(
                FirebaseAnalyticsEventName.BeginCheckout,
                eventParamsFactory.Create());

            firebaseAnalyticsEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Currency,
                Currency);
            firebaseAnalyticsEvent.Params.TrySetIfValueIsNotNull(FirebaseAnalyticsEventParamName.Value, TotalPrice);

            // The guest flag is always set. The user id is attached only when the context returns
            // one.
            firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.IsGuestUser, context.IsGuestUser());
            firebaseAnalyticsEvent.Params.TrySetIfValueIsNotNull(FirebaseAnalyticsEventParamName.UserId,
                context.GetUserId());

            // DateTime.ToString without a format uses the current culture, so the timestamp text
            // depends on the device culture. It is never blank, so it is always set.
            firebaseAnalyticsEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(
                FirebaseAnalyticsEventParamName.StartDateCheckout, DateTime.UtcNow.ToString());
            firebaseAnalyticsEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ItemName,
                FirebaseAnalyticsEventParamValue.SpecialInstructions);

            firebaseAnalyticsEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ScreenName,
                FirebaseAnalyticsEventParamValue.BasketReview);

            // Items are converted after every scalar parameter has been set. ConfigureAwait(false)
            // means the rest of the method does not need the caller's synchronization context.
            var products = await Items.ToRequiredFirebaseAnalyticsEventParamsAsync(context, eventParamsFactory)
                .ConfigureAwait(false);

            firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.Items, products);

            return firebaseAnalyticsEvent;
        }

        public override async Task<IAppInsightsAnalyticsEvent> ToAppInsightsEventAsync(IAnalyticsContext context,
            IAppInsightsEventParamsFactory eventParamsFactory)
        {
            var appInsightsEvent = new AppInsightsAnalyticsEvent(
                AppInsightsEventName.BeginCheckout,
                eventParamsFactory.Create());

            // Scalar fields on this path reuse the Firebase parameter names, so both sinks receive
            // the same keys. Only the item list uses an App Insights name.
            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(
                FirebaseAnalyticsEventParamName.Currency, Currency);
            appInsightsEvent.Parameters.TrySetIfValueIsNotNull(FirebaseAnalyticsEventParamName.Value, TotalPrice);

            appInsightsEvent.Parameters.Set(FirebaseAnalyticsEventParamName.IsGuestUser, context.IsGuestUser());
            appInsightsEvent.Parameters.TrySetIfValueIsNotNull(FirebaseAnalyticsEventParamName.UserId,
                context.GetUserId());

            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(
                FirebaseAnalyticsEventParamName.StartDateCheckout, DateTime.UtcNow.ToString());
            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ItemName,
                FirebaseAnalyticsEventParamValue.SpecialInstructions);

            appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(
                FirebaseAnalyticsEventParamName.ScreenName, FirebaseAnalyticsEventParamValue.BasketReview);

            // This overload takes only the context, because each item produces JSON text rather
            // than a factory-built parameter set.
            var items = await Items.ToRequiredAppInsightsEventParamsAsync(context).ConfigureAwait(false);

            appInsightsEvent.Parameters.TrySetIfJsonValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Items, items);

            return appInsightsEvent;
        }
    }
}
