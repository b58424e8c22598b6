/*
 * Select-item event with two construction modes. The list constructor requires items and takes an
 * optional value. The item-name constructor sets MivolioChangesEnabled and leaves Items and Value
 * null. Both converters branch on that flag: when it is set they send only the item name, and
 * otherwise they send the converted items and the wrapped value through conditional setters.
 * Neither converter touches IncludeBrandName on the context.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;
using WelneRo.Framework.Analytics.Utils;

namespace WelneRo.Framework.Analytics.Events
{
    public sealed class SelectItemEventModel : AnalyticsEventModelBase
    {
        /// <summary>
        /// Null items are rejected here, but value may be null because it only reaches conditional
        /// setters.
        /// </summary>
        public SelectItemEventModel(IEnumerable<ProductListItemParamsModel> items, string value = null)
        {
            if (items is null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            Items = items;
            Value = value;
        }

        /// <summary>
        /// The item name is not validated, and Items stays null in this mode, which is why both
        /// converters check the flag before reading Items.
        /// </summary>
        public SelectItemEventModel(string itemName)
        {
            ItemName = itemName;
            MivolioChangesEnabled = true;
        }

        public IEnumerable<ProductListItemParamsModel> Items { get; }

        public string Value { get; }

        public string ItemName { get; } 

        public bool MivolioChangesEnabled { get; }

        public override async Task<IFirebaseAnalyticsEvent> ToFirebaseAnalyticsEventAsync(IAnalyticsContext context, IFirebaseAnalyticsEventParamsFactory eventParamsFactory)
        {
            var firebaseAnalyticsEvent = new FirebaseAnalyticsEvent(
                eventName: FirebaseAnalyticsEventName.SelectItem,
                eventParams: eventParamsFactory.Create());

            // The flag is true only when the item-name constructor was used.
            if(MivolioChangesEnabled)
            {
                firebaseAnalyticsEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.ItemName,
                ItemName);
            }
            else
            {
                if(Items is not null)
                {
                    // Items are converted with the outer context and factory before being stored
                    // under the items key.
                    var items = await Items.ToRequiredFirebaseAnalyticsEventParamsAsync(context, eventParamsFactory)
                                               .ConfigureAwait(false);

                    firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.Items, items);
                }

                // Wrap the value in 4 curly braces to keep its value untouched
                firebaseAnalyticsEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Value,
                    Value,
                    AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            }            

            return firebaseAnalyticsEvent;
        }

        public override async Task<IAppInsightsAnalyticsEvent> ToAppInsightsEventAsync(IAnalyticsContext context, IAppInsightsEventParamsFactory eventParamsFactory)
        {
            var appInsightsEvent = new AppInsightsAnalyticsEvent(
                AppInsightsEventName.SelectItem,
                eventParamsFactory.Create());

            // Same branch as the Firebase path: the item-name mode sends only the item name.
            if (MivolioChangesEnabled)
            {
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.ItemName, ItemName);
            }
            else
            {
                if (Items is not null)
                {
                    // Only the context is passed here, unlike the Firebase conversion, which also
                    // takes the parameter factory.
                    var eventParams = await Items.ToRequiredAppInsightsEventParamsAsync(context).ConfigureAwait(false);
                    appInsightsEvent.Parameters.TrySetIfJsonValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Items, eventParams);
                }

                // The value is wrapped in four curly braces exactly as in the Firebase path.
                appInsightsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Value,
                    Value,
                    AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            }

            return appInsightsEvent;
        }
    }
}
