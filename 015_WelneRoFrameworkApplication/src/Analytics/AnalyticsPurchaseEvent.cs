using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm;

namespace WelneRo.Framework.Application.Analytics
{
    /// <summary>
    /// Purchase summary event whose properties are stored as parameters under the tracker-facing
    /// key names.
    /// </summary>
    public class AnalyticsPurchaseEvent : AnalyticsEvent
    {
        private List<AnalyticsPurchaseItemEvent> _items;

        private AnalyticsPurchaseEvent(
            string eventName,
            double totalPrice,
            string transactionId,
            double totalTaxesAndFees,
            string locationId,
            string currency,
            bool isGiftCardApplied,
            bool isCreditCardApplied,
            IEnumerable<AnalyticsPurchaseItemEvent> items ) : base( eventName )
        {
            if( eventName == null )
            {
                throw new ArgumentNullException( nameof(eventName) );
            }

            if( string.IsNullOrEmpty( eventName ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(eventName) );
            }

            if( transactionId == null )
            {
                throw new ArgumentNullException( nameof(transactionId) );
            }

            if( string.IsNullOrEmpty( transactionId ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(transactionId) );
            }

            if( locationId == null )
            {
                throw new ArgumentNullException( nameof(locationId) );
            }

            if( string.IsNullOrEmpty( locationId ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(locationId) );
            }

            if( currency == null )
            {
                throw new ArgumentNullException( nameof(currency) );
            }

            if( string.IsNullOrEmpty( currency ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(currency) );
            }

            if( items == null )
            {
                throw new ArgumentNullException( nameof(items) );
            }

            TotalPrice = totalPrice;
            TransactionId = transactionId;
            TotalTaxesAndFees = totalTaxesAndFees;
            LocationId = locationId;
            Currency = currency;
            // Throws SwitchExpressionException when neither a gift card nor a credit card was
            // applied, since no arm covers false/false.
            CheckoutOption = isGiftCardApplied switch
            {
                true when isCreditCardApplied => "gift_card,credit_card",
                true when !isCreditCardApplied => "gift_card",
                false when isCreditCardApplied => "credit_card"
            };
            // Snapshots the sequence once, so later changes to the caller's collection do not
            // reach the event.
            Items = items.ToList();
        }

        /// <summary>
        /// The value is the total transaction amount, inclusive of taxes (if taxes available and fulfillment method is Pickup)
        /// and Shipping cost and also reduced by any promotions/discounts being applied).
        /// </summary>
        public double TotalPrice
        {
            // NotNull guards the unboxing; the value is set as a boxed double, so the cast to
            // double must match that type.
            get => (double) GetParam( "value" ).NotNull();
            private set => SetParam( "value", value );
        }

        /// <summary>
        /// Represents OLO Id transaction.
        /// </summary>
        public string TransactionId
        {
            get => (string) GetParam( "transaction_id" ).NotNull();
            private set => SetParam( "transaction_id", value );
        }

        /// <summary>
        /// The value is the total taxes, including Coupon/DiscountTotal.
        /// </summary>
        public double TotalTaxesAndFees
        {
            get => (double) GetParam( "tax" ).NotNull();
            private set => SetParam( "tax", value );
        }

        /// <summary>
        /// Id of the store/restaurant where this sale was made.
        /// </summary>
        public string LocationId
        {
            get => (string) GetParam( "affiliation" ).NotNull();
            private set => SetParam( "affiliation", value );
        }

        /// <summary>
        /// Currency values are defined using 4217 currency codes.
        /// </summary>
        public string Currency
        {
            get => (string) GetParam( "currency" ).NotNull();
            private set => SetParam( "currency", value );
        }

        /// <summary>
        /// Has 3 values:
        /// gift_card,
        /// credit_card,
        /// "gift_card,credit_card"
        /// </summary>
        public string CheckoutOption
        {
            get => (string) GetParam( "checkout_option" ).NotNull();
            private set => SetParam( "checkout_option", value );
        }

        /// <summary>
        /// List of Items purchased.
        /// </summary>
        public IReadOnlyCollection<AnalyticsPurchaseItemEvent> Items
        {
            get => (IReadOnlyCollection<AnalyticsPurchaseItemEvent>) GetParam( "items" ).NotNull();
            private set => SetParam( "items", value );
        }

        /// <summary>
        /// In case the payment was via gift card, sends gift card balance remaining in the card,
        /// in the format {{Number of Digits following last 4 digit of the BIN##Last4DigitOfGiftCardBalanceRemaining}}.
        /// </summary>
        public string GiftCardType
        {
            // Gift card parameters are optional and may be absent, so these getters return null
            // instead of asserting.
            get => (string) GetParam( "gift_card_type" );
            set => SetParam( "gift_card_type", value );
        }

        /// <summary>
        /// In case the payment was via gift card, sends gift card charged amount, in the format {{Last4DigitOfChargedAmount}}.
        /// </summary>
        public string GiftCardAmount
        {
            get => (string) GetParam( "gift_card_amount" );
            set => SetParam( "gift_card_amount", value );
        }

        /// <summary>
        /// In case the payment was via gift card, sends gift card balance remaining in the card, in the format {{Last4DigitOfGiftCardBalanceRemaining}}.
        /// </summary>
        public string GiftCardBalance
        {
            get => (string) GetParam( "gift_card_balance" );
            set => SetParam( "gift_card_balance", value );
        }

        /// <summary>
        /// Currency is always "USD" here. A null or empty locationId is rejected by the
        /// constructor, not by this method.
        /// </summary>
        public static AnalyticsPurchaseEvent CreateEcommercePurchaseEvent(
            double totalPrice,
            string transactionId,
            double totalTaxesAndFees,
            string locationId,
            bool isGiftCardApplied,
            bool isCreditCardApplied,
            IEnumerable<AnalyticsPurchaseItemEvent> items )
        {
            if( transactionId == null )
            {
                throw new ArgumentNullException( nameof(transactionId) );
            }

            if( string.IsNullOrEmpty( transactionId ) )
            {
                throw new ArgumentException( "Value cannot be null or empty.", nameof(transactionId) );
            }

            if( items == null )
            {
                throw new ArgumentNullException( nameof(items) );
            }

            // Every purchase event is named "ecommerce_purchase".
            return new AnalyticsPurchaseEvent(
                "ecommerce_purchase",
                totalPrice,
                transactionId,
                totalTaxesAndFees,
                locationId,
                "USD",
                isGiftCardApplied,
                isCreditCardApplied,
                items);
        }
    }
}
