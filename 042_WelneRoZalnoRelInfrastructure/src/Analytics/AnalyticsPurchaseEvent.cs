/*
 * Builds purchase analytics events whose values are stored as named parameters on the base event
 * rather than in fields, with each public property reading and writing one parameter key through
 * GetParam and SetParam. Callers use one of two static factories, which differ only in the event
 * name they pass. Both check the transaction id and items, fix the currency and checkout option,
 * and fill the three gift card parameters either from the arguments or with empty defaults. The
 * private constructor rejects null or empty strings and null items before storing anything, so a
 * factory-made event has every parameter its getters read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics
{
    public class AnalyticsPurchaseEvent : AnalyticsEvent
    {
        private List<AnalyticsPurchaseItemEvent> _items;

        /// <summary>
        /// The base constructor runs with eventName before any check here. For each string, the
        /// null test comes first and raises ArgumentNullException, so the IsNullOrEmpty test after
        /// it only ever catches the empty string.
        /// </summary>
        private AnalyticsPurchaseEvent(string eventName,
                                       double totalPrice,
                                       string transactionId,
                                       double totalTaxesAndFees,
                                       string locationId,
                                       string currency,
                                       string checkoutOption,
                                       IEnumerable<AnalyticsPurchaseItemEvent> items)
            : base(eventName)
        {
            if (eventName == null)
            {
                throw new ArgumentNullException(nameof(eventName));
            }

            if (string.IsNullOrEmpty(eventName))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(eventName));
            }

            if (transactionId == null)
            {
                throw new ArgumentNullException(nameof(transactionId));
            }

            if (string.IsNullOrEmpty(transactionId))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(transactionId));
            }

            if (locationId == null)
            {
                throw new ArgumentNullException(nameof(locationId));
            }

            if (string.IsNullOrEmpty(locationId))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(locationId));
            }

            if (currency == null)
            {
                throw new ArgumentNullException(nameof(currency));
            }

            if (string.IsNullOrEmpty(currency))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(currency));
            }

            if (checkoutOption == null)
            {
                throw new ArgumentNullException(nameof(checkoutOption));
            }

            if (string.IsNullOrEmpty(checkoutOption))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(checkoutOption));
            }

            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            TotalPrice = totalPrice;
            TransactionId = transactionId;
            TotalTaxesAndFees = totalTaxesAndFees;
            LocationId = locationId;
            Currency = currency;
            CheckoutOption = checkoutOption;
            // Copies the sequence into a new List, which is the object the Items getter later
            // casts to IReadOnlyCollection; a lazily evaluated items sequence is enumerated here
            // exactly once.
            Items = items.ToList();
        }

        /// <summary>
        /// Kept under the value key; the getter unboxes to double, which works because the setter's
        /// parameter type means a double is always what gets stored.
        /// </summary>
        public double TotalPrice
        {
            get => (double)GetParam("value").NotNull();
            private set => SetParam("value", value);
        }

        public string TransactionId
        {
            get => (string)GetParam("transaction_id").NotNull();
            private set => SetParam("transaction_id", value);
        }

        public double TotalTaxesAndFees
        {
            get => (double)GetParam("tax").NotNull();
            private set => SetParam("tax", value);
        }

        public string LocationId
        {
            get => (string)GetParam("affiliation").NotNull();
            private set => SetParam("affiliation", value);
        }

        public string Currency
        {
            get => (string)GetParam("currency").NotNull();
            private set => SetParam("currency", value);
        }

        public string CheckoutOption
        {
            get => (string)GetParam("checkout_option").NotNull();
            private set => SetParam("checkout_option", value);
        }

        /// <summary>
        /// The setter receives the List built in the constructor, and List implements
        /// IReadOnlyCollection, so the getter's cast succeeds.
        /// </summary>
        public IReadOnlyCollection<AnalyticsPurchaseItemEvent> Items
        {
            get => (IReadOnlyCollection<AnalyticsPurchaseItemEvent>)GetParam("items").NotNull();
            private set => SetParam("items", value);
        }

        /// <summary>
        /// The three gift card parameters are never set by the constructor; only the factories set
        /// them, after construction.
        /// </summary>
        public string GiftCardType
        {
            get => (string)GetParam("gift_card_type").NotNull();
            private set => SetParam("gift_card_type", value);
        }

        public double GiftCardAmount
        {
            get => (double)GetParam("gift_card_amount").NotNull();
            private set => SetParam("gift_card_amount", value);
        }

        public double GiftCardBalance
        {
            get => (double)GetParam("gift_card_balance").NotNull();
            private set => SetParam("gift_card_balance", value);
        }

        /// <summary>
        /// Checks transactionId and items up front, then builds a purchase event with USD currency
        /// and a credit_card checkout option. locationId is not checked here, but the constructor
        /// throws for a null or empty value.
        /// </summary>
        public static AnalyticsPurchaseEvent CreatePurchaseEvent(double totalPrice,
                                                                 string transactionId,
                                                                 double totalTaxesAndFees,
                                                                 string locationId,
                                                                 IEnumerable<AnalyticsPurchaseItemEvent> items,
                                                                 string giftCardType,
                                                                 double? giftCardAmount,
                                                                 double? giftCardBalance)
        {
            if (transactionId == null)
            {
                throw new ArgumentNullException(nameof(transactionId));
            }

            if (string.IsNullOrEmpty(transactionId))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(transactionId));
            }

            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            var analyticsEvent = new AnalyticsPurchaseEvent(
                "purchase",
                totalPrice,
                transactionId,
                totalTaxesAndFees,
                locationId,
                "USD",
                "credit_card",
                items);

            // The gift card arguments are used only when all three are present. If any one is
            // missing, for example a type and an amount but a null balance, all three fall back to
            // an empty type and zero amounts.
            if (giftCardType != null && giftCardAmount.HasValue && giftCardBalance.HasValue)
            {
                analyticsEvent.GiftCardType = giftCardType;
                analyticsEvent.GiftCardAmount = giftCardAmount.Value;
                analyticsEvent.GiftCardBalance = giftCardBalance.Value;
            }
            else
            {
                analyticsEvent.GiftCardType = string.Empty;
                // The int literal 0 converts to double through the property type, so the getter's
                // double unbox still succeeds.
                analyticsEvent.GiftCardAmount = 0;
                analyticsEvent.GiftCardBalance = 0;
            }

            return analyticsEvent;
        }

        /// <summary>
        /// Follows the same steps and defaults as CreatePurchaseEvent; only the event name passed
        /// to the constructor differs.
        /// </summary>
        public static AnalyticsPurchaseEvent CreateEcommercePurchaseEvent(double totalPrice,
                                                                          string transactionId,
                                                                          double totalTaxesAndFees,
                                                                          string locationId,
                                                                          IEnumerable<AnalyticsPurchaseItemEvent> items,
                                                                          string giftCardType,
                                                                          double? giftCardAmount,
                                                                          double? giftCardBalance)
        {
            if (transactionId == null)
            {
                throw new ArgumentNullException(nameof(transactionId));
            }

            if (string.IsNullOrEmpty(transactionId))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(transactionId));
            }

            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            var analyticsEvent = new AnalyticsPurchaseEvent(
                "ecommerce_purchase",
                totalPrice,
                transactionId,
                totalTaxesAndFees,
                locationId,
                "USD",
                "credit_card",
                items);

            if (giftCardType != null && giftCardAmount.HasValue && giftCardBalance.HasValue)
            {
                analyticsEvent.GiftCardType = giftCardType;
                analyticsEvent.GiftCardAmount = giftCardAmount.Value;
                analyticsEvent.GiftCardBalance = giftCardBalance.Value;
            }
            else
            {
                analyticsEvent.GiftCardType = string.Empty;
                analyticsEvent.GiftCardAmount = 0;
                analyticsEvent.GiftCardBalance = 0;
            }

            return analyticsEvent;
        }
    }
}
