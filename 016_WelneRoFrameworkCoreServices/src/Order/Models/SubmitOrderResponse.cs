/*
 * Describes what comes back after an order is submitted. SubmitOrderResult pairs a payment
 * response with restaurant info and loyalty info. Its type parameters let callers use derived
 * location and response types, while the constraints guarantee the base shapes.
 * SubmitOrderResponse keeps times, modes, delivery mode and arrival status as raw strings, and
 * products as arrays of the FreedomPay OrderStatusProduct type, brought in through aliases.
 */
using BasketCustomField = WelneRo.Framework.Core.Services.FreedomPay.BasketCustomField;
using OrderStatusProduct = WelneRo.Framework.Core.Services.FreedomPay.OrderStatusProduct;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.OloPayment;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class SubmitOrderResult<TStoreInfo, TSubmitOrderResponse>
        where TStoreInfo : LocationInfo
        where TSubmitOrderResponse : SubmitOrderResponse
    {
        public TSubmitOrderResponse PaymentResponse { get; set; }
        public TStoreInfo RestaurantInfo { get; set; }
        public OrderLoyaltyInfo LoyaltyInfo { get; set; }
    }

    public class SubmitOrderResponse
    {
        public string Id { get; set; }
        public string OloId { get; set; }
        public long VendorId { get; set; }
        public string Status { get; set; }
        public double Subtotal { get; set; }
        public double SalesTax { get; set; }
        /// <summary>
        /// No array here has a default, so each may be null when not set.
        /// </summary>
        public TaxResult[] Taxes { get; set; }
        public double Total { get; set; }
        public string TimeMode { get; set; }
        public string Mode { get; set; }
        public string BillingAccountId { get; set; }
        public string[] BillingAccountIds { get; set; }
        public DeliveryAddress DeliveryAddress { get; set; }
        public BasketCustomField[] CustomFields { get; set; }
        public string POSReferenceResponse { get; set; }
        public bool IsEditable { get; set; }
        public double Discount { get; set; }
        public OrderDiscount[] Discounts { get; set; }
        public string OrderReference { get; set; }
        /// <summary>
        /// Unlike RecentOrder, TimePlaced and ReadyTime are kept as strings and are not parsed in
        /// this type.
        /// </summary>
        public string TimePlaced { get; set; }
        public string ReadyTime { get; set; }
        public string VendorName { get; set; }
        public string VendorExternalReference { get; set; }
        public string DeliveryMode { get; set; }
        public double CustomerHandoffCharge { get; set; }
        public string ArrivalStatus { get; set; }
        public bool HasOloPass { get; set; }

        public OrderStatusProduct[] Products { get; set; }
        public OrderStatusProduct[] UnavailableProducts { get; set; }
    }
}
