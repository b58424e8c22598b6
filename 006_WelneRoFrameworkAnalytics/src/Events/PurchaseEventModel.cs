/*
 * Immutable purchase record that validates order data at construction and maps it to Firebase,
 * Kochava and App Insights events. The Firebase and App Insights converters set IncludeBrandName
 * on the supplied context and then write the value, affiliation, a checkout option derived from
 * the two payment flags, currency, tax, transaction id, items and three gift card fields. Each
 * absent gift card field still gets its key, with an empty placeholder value. The Kochava
 * converter sends only item names, the value and the transaction id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;
using WelneRo.Framework.Analytics.Kochava;
using WelneRo.Framework.Analytics.Utils;

namespace WelneRo.Framework.Analytics.Events
{
    public sealed class PurchaseEventModel : AnalyticsEventModelBase
    {
        /// <summary>
        /// Affiliation, currency, tax and transaction id must be non-blank, and items must be
        /// non-null but may be empty; value, the payment flags and the gift card fields are
        /// accepted as given.
        /// </summary>
        public PurchaseEventModel(double value,
                                  string affiliation,
                                  bool isGiftCardApplied,
                                  bool isCreditCardApplied,
                                  string currency,
                                  string tax,
                                  string transactionId,
                                  IEnumerable<ProductListItemParamsModel> items,
                                  // Gift card params are optional and can be null
                                  string giftCardType,
                                  double? giftCardAmount,
                                  double? giftCardBalance)
        {
            // Each null check runs before its whitespace check, so null raises
            // ArgumentNullException and only empty or whitespace text raises ArgumentException.
            if (affiliation is null)
            {
                throw new ArgumentNullException(nameof(affiliation));
            }

            if (string.IsNullOrWhiteSpace(affiliation))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(affiliation));
            }

            if (currency is null)
            {
                throw new ArgumentNullException(nameof(currency));
            }

            if (string.IsNullOrWhiteSpace(currency))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(currency));
            }

            if (tax is null)
            {
                throw new ArgumentNullException(nameof(tax));
            }

            if (string.IsNullOrWhiteSpace(tax))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(tax));
            }

            if (transactionId is null)
            {
                throw new ArgumentNullException(nameof(transactionId));
            }

            if (string.IsNullOrWhiteSpace(transactionId))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(transactionId));
            }

            if (items is null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            Value = value;
            Affiliation = affiliation;
            IsGiftCardApplied = isGiftCardApplied;
            IsCreditCardApplied = isCreditCardApplied;
            Currency = currency;
            Tax = tax;
            TransactionId = transactionId;
            // The sequence is stored by reference, so a lazily produced sequence is enumerated
            // again by each converter that reads it.
            Items = items;
            GiftCardType = giftCardType;
            GiftCardAmount = giftCardAmount;
            GiftCardBalance = giftCardBalance;
        }

        public double Value { get; }

        public string Affiliation { get; }

        public bool IsGiftCardApplied { get; }

        public bool IsCreditCardApplied { get; }

        public string Currency { get; }

        public string Tax { get; }

        public string TransactionId { get; }

        public string GiftCardType { get; }

        public double? GiftCardAmount { get; }

        public double? GiftCardBalance { get; }

        public IEnumerable<ProductListItemParamsModel> Items { get; }

        public override async Task<IFirebaseAnalyticsEvent> ToFirebaseAnalyticsEventAsync(
            IAnalyticsContext context,
            IFirebaseAnalyticsEventParamsFactory eventParamsFactory)
        {
            // The flag is written on the caller's context before the items are converted below,
            // and this method does not clear it afterwards.
            context.EventContext.IncludeBrandName = true;

            var firebaseAnalyticsEvent = new FirebaseAnalyticsEvent(
                eventName: FirebaseAnalyticsEventName.Purchase,
                eventParams: eventParamsFactory.Create());

            firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.Value, Value);

            firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.Affiliation, Affiliation,
                AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);

            // The three conditions are mutually exclusive: both flags give split payment, gift
            // card alone gives gift card payment, credit card alone gives credit card payment, and
            // when neither flag is set all three conditions are false.
            firebaseAnalyticsEvent.Params.TrySetIf(IsGiftCardApplied && IsCreditCardApplied,
                FirebaseAnalyticsEventParamName.CheckoutOption,
                FirebaseAnalyticsEventParamValue.SplitPayment);

            firebaseAnalyticsEvent.Params.TrySetIf(IsGiftCardApplied && !IsCreditCardApplied,
                FirebaseAnalyticsEventParamName.CheckoutOption,
                FirebaseAnalyticsEventParamValue.GiftCardPayment);

            firebaseAnalyticsEvent.Params.TrySetIf(!IsGiftCardApplied && IsCreditCardApplied,
                FirebaseAnalyticsEventParamName.CheckoutOption,
                FirebaseAnalyticsEventParamValue.CreditCardPayment);

            firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.Currency, Currency);

            firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.Tax, Tax);

            firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.TransactionId, TransactionId,
                AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);

            // Items are converted with the same context and factory as the outer event;
            // ConfigureAwait(false) lets the rest of the method continue without returning to the
            // caller's synchronization context.
            var items =
                await Items.ToRequiredFirebaseAnalyticsEventParamsAsync(context, eventParamsFactory)
                           .ConfigureAwait(false);
            firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.Items, items);

            // A null, empty or whitespace type writes the placeholder, and any other type is
            // wrapped in four curly braces, so the key is written either way.
            if (string.IsNullOrWhiteSpace(GiftCardType))
            {
                firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.GiftCardType,
                    FirebaseAnalyticsEventParamValue.EmptyValue);
            }
            else
            {
                firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.GiftCardType, GiftCardType,
                    AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            }

            // Amount and balance test only for null, so a present value of 0 is still sent as a
            // wrapped number, not as the placeholder.
            if (GiftCardAmount is null)
            {
                firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.GiftCardAmount,
                    FirebaseAnalyticsEventParamValue.EmptyValue);
            }
            else
            {
                firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.GiftCardAmount, GiftCardAmount.Value,
                    AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            }

            if (GiftCardBalance is null)
            {
                firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.GiftCardBalance,
                    FirebaseAnalyticsEventParamValue.EmptyValue);
            }
            else
            {
                firebaseAnalyticsEvent.Params.Set(FirebaseAnalyticsEventParamName.GiftCardBalance, GiftCardBalance.Value,
                    AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            }

            return firebaseAnalyticsEvent;
        }

        /// <summary>
        /// Only item names, the total value and the transaction id reach Kochava; for items named A
        /// and B the name list is [A, B], in item order.
        /// </summary>
        public override IKochavaTrackerEvent ToKochavaTrackerEvent(
            IAnalyticsContext context,
            IKochavaTrackerEventFactory eventFactory)
        {
            var kochavaTrackerEvent = eventFactory.Create(KochavaTrackerEventType.Purchase);

            kochavaTrackerEvent.SetName(Items.Select(item => item.ItemName).ToList());
            kochavaTrackerEvent.SetPrice(Value);
            kochavaTrackerEvent.SetOrderId(TransactionId);

            return kochavaTrackerEvent;
        }

        /// <summary>
        /// Mirrors the Firebase mapping but converts the items first, with the context only, and
        /// sends currency and tax as raw properties. Affiliation, transaction id and present gift
        /// card values go through the wrapping formatter.
        /// </summary>
        public override async Task<IAppInsightsAnalyticsEvent> ToAppInsightsEventAsync(
            IAnalyticsContext context,
            IAppInsightsEventParamsFactory eventParamsFactory)
        {
            context.EventContext.IncludeBrandName = true;

            var appInsightsEvent = new AppInsightsAnalyticsEvent(
                AppInsightsEventName.Purchase,
                eventParamsFactory.Create());

            var eventParams = await Items.ToRequiredAppInsightsEventParamsAsync(context).ConfigureAwait(false);

            // The Firebase path sets items unconditionally, but here the items entry goes through
            // the JSON-specific conditional setter.
            appInsightsEvent.Parameters.TrySetIfJsonValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Items, eventParams);

            // Value is formatted with the invariant culture, so 12.5 is sent as "12.5" on every
            // device.
            appInsightsEvent.Parameters.SetProperty(AppInsightsEventParamName.Value, Value.ToString(CultureInfo.InvariantCulture));
            
            appInsightsEvent.Parameters.Set(AppInsightsEventParamName.Affiliation, Affiliation,
                AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);

            // The same mutually exclusive payment-flag rule as in the Firebase mapping picks at
            // most one checkout option.
            appInsightsEvent.Parameters.TrySetIf(IsGiftCardApplied && IsCreditCardApplied,
                AppInsightsEventParamName.CheckoutOption,
                AppInsightsEventParamValue.SplitPayment);

            appInsightsEvent.Parameters.TrySetIf(IsGiftCardApplied && !IsCreditCardApplied,
                AppInsightsEventParamName.CheckoutOption,
                AppInsightsEventParamValue.GiftCardPayment);

            appInsightsEvent.Parameters.TrySetIf(!IsGiftCardApplied && IsCreditCardApplied,
                AppInsightsEventParamName.CheckoutOption,
                AppInsightsEventParamValue.CreditCardPayment);

            appInsightsEvent.Parameters.SetProperty(AppInsightsEventParamName.Currency, Currency);

            appInsightsEvent.Parameters.SetProperty(AppInsightsEventParamName.Tax, Tax);

            appInsightsEvent.Parameters.Set(AppInsightsEventParamName.TransactionId, TransactionId,
                AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);

            // Placeholders are written with SetProperty directly, bypassing the formatter, while
            // present gift card values are wrapped.
            if (string.IsNullOrWhiteSpace(GiftCardType))
            {
                appInsightsEvent.Parameters.SetProperty(AppInsightsEventParamName.GiftCardType,
                    AppInsightsEventParamValue.EmptyValue);
            }
            else
            {
                appInsightsEvent.Parameters.Set(AppInsightsEventParamName.GiftCardType, GiftCardType,
                    AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            }

            if (GiftCardAmount is null)
            {
                appInsightsEvent.Parameters.SetProperty(AppInsightsEventParamName.GiftCardAmount,
                    AppInsightsEventParamValue.EmptyValue);
            }
            else
            {
                appInsightsEvent.Parameters.Set(AppInsightsEventParamName.GiftCardAmount, GiftCardAmount.Value,
                    AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            }

            if (GiftCardBalance is null)
            {
                appInsightsEvent.Parameters.SetProperty(AppInsightsEventParamName.GiftCardBalance,
                    AppInsightsEventParamValue.EmptyValue);
            }
            else
            {
                appInsightsEvent.Parameters.Set(AppInsightsEventParamName.GiftCardBalance, GiftCardBalance.Value,
                    AnalyticsEventParamValueFormatter.WrapInFourCurlyBraces);
            }

            return appInsightsEvent;
        }


    }
}
