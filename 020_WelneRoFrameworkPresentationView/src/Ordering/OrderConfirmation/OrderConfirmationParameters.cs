/*
 * Carries everything the order confirmation screen needs as parameters, storing each value in the
 * inherited Bundle. Strings, doubles, bools and the pickup time go straight through the Bundle's
 * typed getters and setters. Richer values are first flattened to strings: DeliveryMode becomes
 * its Id, and the product list and ArrivalStatus become JSON produced by FrameworkJsonSerializer.
 * Amounts and their Has… flags are separate entries, so setting an amount does not set its flag.
 */
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Serialization;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    /// <summary>
    /// Order confirmation parameters.
    /// </summary>
    public class OrderConfirmationParameters : Parameters
    {
        public OrderConfirmationDisplayMode DisplayMode
        {
            // When no display mode has been stored, Regular is returned.
            get => Bundle.GetEnum(OrderConfirmationDisplayMode.Regular);
            set => Bundle.SetEnum(value);
        }

        public string? OrderId
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string? Title
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string? OrderNumber
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public double Subtotal
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }

        public double TotalTaxesAndFees
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }

        public double Total
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }

        /// <summary>
        /// The Has… flags are stored independently of their amounts. The getters of Discount,
        /// DeliveryFee and Tip never consult them.
        /// </summary>
        public bool HasDiscount
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }

        public double Discount
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }

        public bool HasDeliveryFee
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }

        public double DeliveryFee
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }

        public bool HasTip
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }

        public double Tip
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }

        public string? LocationName
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string? LocationAddress
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string? LocationPhoneNumber
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public double LocationLatitude
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }

        public double LocationLongitude
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }

        public DeliveryMode DeliveryMode
        {
            // Only the Id string is stored. Every read rebuilds the DeliveryMode from it through
            // GetFromDeliveryModeIdentifier.
            get => DeliveryMode.GetFromDeliveryModeIdentifier(Bundle.GetString());
            set => Bundle.SetString(value.Id);
        }

        public System.DateTime PickupTime
        {
            get => Bundle.GetDateTime();
            set => Bundle.SetDateTime(value);
        }

        public string? DeliveryAdditionalInfo
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string? TableNumber
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        /// <summary>
        /// Sets products.
        /// </summary>
        public void SetProductsInfo(IEnumerable<OrderProduct> products)
        {
            // Replaces any previously stored product JSON. GetProductsInfo reads it back.
            SerializedProductInfo = FrameworkJsonSerializer.Serialize(products);
        }

        /// <summary>
        /// Gets products.
        /// </summary>
        public IEnumerable<OrderProduct> GetProductsInfo()
        {
            // Starts with an empty sequence, so a missing, blank or unreadable payload yields no
            // products rather than null.
            IEnumerable<OrderProduct> products = Enumerable.Empty<OrderProduct>();
            if (!string.IsNullOrWhiteSpace(SerializedProductInfo))
            {
                try
                {
                    // Any exception thrown here is swallowed by the empty catch, which leaves the
                    // empty result in place.
                    products = FrameworkJsonSerializer.Deserialize<IEnumerable<OrderProduct>>(SerializedProductInfo!);
                }
                catch
                {
                }
            }

            return products;
        }

        /// <summary>
        /// Raw JSON behind SetProductsInfo and GetProductsInfo. Writing it directly bypasses both
        /// methods.
        /// </summary>
        public string? SerializedProductInfo
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public ArrivalStatus? ArrivalStatus
        {
            // Serialized to JSON on write and deserialized on every read. Unlike GetProductsInfo,
            // this getter has no catch, so a deserialization exception reaches the caller.
            get => FrameworkJsonSerializer.Deserialize<ArrivalStatus>(Bundle.GetString());
            set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value));
        }

        public bool HasGiftCard
        {
            get => Bundle.GetBool();
            set => Bundle.SetBool(value);
        }

        public double UsedGiftCardBalance
        {
            get => Bundle.GetDouble();
            set => Bundle.SetDouble(value);
        }
    }
}
