/*
 * Describes one purchased line item as an analytics event whose values are kept as named
 * base-event parameters, each property mapping to one key such as item_id or price. Callers go
 * through Create, which checks the name and category, then passes a fixed event name, a fixed
 * brand and USD currency to the private constructor. The constructor validates the strings again,
 * normalises an empty variant and stores all nine parameters, so items handed to the purchase
 * event factories carry every key their getters read.
 */
using System;
using FlexiMvvm;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics
{
    public class AnalyticsPurchaseItemEvent : AnalyticsEvent
    {
        /// <summary>
        /// Null is tested before emptiness for each required string, so a null gives
        /// ArgumentNullException and an empty string gives ArgumentException. variant and
        /// sgslVariant go through no check here.
        /// </summary>
        private AnalyticsPurchaseItemEvent(string eventName,
                                           long id,
                                           string name,
                                           int quantity,
                                           string categoryName,
                                           string variant,
                                           double price,
                                           string brand,
                                           string currency,
                                           string sgslVariant)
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

            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }

            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(name));
            }

            if (categoryName == null)
            {
                throw new ArgumentNullException(nameof(categoryName));
            }

            if (string.IsNullOrEmpty(categoryName))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(categoryName));
            }

            if (brand == null)
            {
                throw new ArgumentNullException(nameof(brand));
            }

            if (string.IsNullOrEmpty(brand))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(brand));
            }

            if (currency == null)
            {
                throw new ArgumentNullException(nameof(currency));
            }

            if (string.IsNullOrEmpty(currency))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(currency));
            }

            Id = id;
            Name = name;
            Quantity = quantity;
            CategoryName = categoryName;
            // A null or empty variant is stored as string.Empty, so the Variant getter finds a
            // non-null string; for example, passing null yields an empty item_variant.
            Variant = string.IsNullOrEmpty(variant) ? string.Empty : variant;
            Price = price;
            Brand = brand;
            Currency = currency;
            SgslVariant = sgslVariant;
        }

        public long Id
        {
            get => (long)GetParam("item_id").NotNull();
            private set => SetParam("item_id", value);
        }

        public string Name
        {
            get => (string)GetParam("item_name").NotNull();
            private set => SetParam("item_name", value);
        }

        /// <summary>
        /// Stored as a boxed int and read back with an int unbox; no range is enforced on quantity
        /// here, so zero or negative values pass through.
        /// </summary>
        public int Quantity
        {
            get => (int)GetParam("quantity").NotNull();
            private set => SetParam("quantity", value);
        }

        public string CategoryName
        {
            get => (string)GetParam("item_category").NotNull();
            private set => SetParam("item_category", value);
        }

        public string Variant
        {
            get => (string)GetParam("item_variant").NotNull();
            private set => SetParam("item_variant", value);
        }

        /// <summary>
        /// This property is kept under the item_category5 key, not under a key that matches the
        /// property name.
        /// </summary>
        public string SgslVariant
        {
            get => (string)GetParam("item_category5").NotNull();
            private set => SetParam("item_category5", value);
        }

        public string Brand
        {
            get => (string)GetParam("item_brand").NotNull();
            private set => SetParam("item_brand", value);
        }

        public double Price
        {
            get => (double)GetParam("price").NotNull();
            private set => SetParam("price", value);
        }

        public string Currency
        {
            get => (string)GetParam("currency").NotNull();
            private set => SetParam("currency", value);
        }
        /// <summary>
        /// Brand and currency are not parameters of this method, so every item made here has the
        /// same fixed brand, USD currency and the event name purchase_item.
        /// </summary>
        public static AnalyticsPurchaseItemEvent Create(long id,
                                                        string name,
                                                        int quantity,
                                                        string categoryName,
                                                        string variant,
                                                        double price,
                                                        string sgslVariant)
        {
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }

            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(name));
            }

            if (categoryName == null)
            {
                throw new ArgumentNullException(nameof(categoryName));
            }

            if (string.IsNullOrEmpty(categoryName))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(categoryName));
            }

            return new AnalyticsPurchaseItemEvent(
                "purchase_item",
                id,
                name,
                quantity,
                categoryName,
                variant,
                price,
                "Smoothio",
                "USD",
                sgslVariant);
        }
    }
}
