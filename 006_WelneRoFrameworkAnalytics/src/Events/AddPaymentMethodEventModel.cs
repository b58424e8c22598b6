/*
 * Describes an analytics event recorded when a payment method is added. It holds a payment type, a
 * currency and an optional amount, and turns them into either a Firebase event or an Application
 * Insights event. Both conversion methods build an event around a parameter set from the supplied
 * factory and copy the same three values into it, so the two outputs carry matching data.
 */
using System;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;
using Microsoft.ApplicationInsights.DataContracts;

namespace WelneRo.Framework.Analytics.Events
{
    public class AddPaymentMethodEventModel : AnalyticsEventModelBase
    {
        /// <summary>
        /// Rejects a null or whitespace paymentType or currency, so both are present in every
        /// constructed instance; value may be null.
        /// </summary>
        public AddPaymentMethodEventModel(string paymentType, string currency, double? value = null)
        {
            if (string.IsNullOrWhiteSpace(paymentType))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(paymentType));
            }

            if (string.IsNullOrWhiteSpace(currency))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(currency));
            }

            PaymentType = paymentType;
            Currency = currency;
            Value = value;
        }

        public string PaymentType { get; }

        public string Currency { get; }

        public double? Value { get; }

        public override IFirebaseAnalyticsEvent ToFirebaseAnalyticsEvent(IAnalyticsContext context, IFirebaseAnalyticsEventParamsFactory eventParamsFactory)
        {
            var analyticsEvent = new FirebaseAnalyticsEvent(FirebaseAnalyticsEventName.AddPaymentMethodInfo, eventParamsFactory.Create());

            // The constructor already guarantees that both strings are non-blank, so these two
            // calls always set their parameters.
            analyticsEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.PaymentType, PaymentType);
            analyticsEvent.Params.TrySetIfValueIsNotNullOrWhiteSpace(FirebaseAnalyticsEventParamName.Currency, Currency);
            // Value is written only when present, so an event built without an amount has no value
            // parameter at all.
            analyticsEvent.Params.TrySetIfValueIsNotNull(FirebaseAnalyticsEventParamName.Value, Value);

            return analyticsEvent;
        }

        public override IAppInsightsAnalyticsEvent ToAppInsightsEvent(IAnalyticsContext analyticsContext, IAppInsightsEventParamsFactory eventParamsFactory)
        {
            var analyticsEvent = new AppInsightsAnalyticsEvent(AppInsightsEventName.AddPaymentMethodInfo, eventParamsFactory.Create());

            analyticsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.PaymentType, PaymentType);
            analyticsEvent.Parameters.TrySetIfValueIsNotNullOrWhiteSpace(AppInsightsEventParamName.Currency, Currency);
            analyticsEvent.Parameters.TrySetIfValueIsNotNull(AppInsightsEventParamName.Value, Value);

            return analyticsEvent;
        }
    }
}
