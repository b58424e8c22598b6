/*
 * Holds the order data the service returns after a submit. It covers identifiers, status, money
 * amounts, timing, delivery details, and the lists of ordered and unavailable products. Json.NET
 * leaves any key missing from the response at its default value, so absent amounts read 0, absent
 * flags read false, and absent strings or arrays read null.
 */
using Newtonsoft.Json;
using System;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
    [Serializable]
    public class SubmitOrderResponse
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "oloid")]
        public string OloId { get; set; }

        [JsonProperty(PropertyName = "vendorid")]
        public long VendorId { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Money amounts are doubles, so sums built from them can carry binary rounding error.
        /// </summary>
        [JsonProperty(PropertyName = "subtotal")]
        public double Subtotal { get; set;  }

        [JsonProperty(PropertyName = "salestax")]
        public double SalesTax { get; set; }

        /// <summary>
        /// Per-label tax breakdown. Each entry is a TaxResult with a label and an amount, alongside
        /// the single SalesTax figure.
        /// </summary>
        [JsonProperty(PropertyName = "taxes")]
        public TaxResult[] Taxes { get; set; }

        [JsonProperty(PropertyName = "total")]
        public double Total { get; set; }

        [JsonProperty(PropertyName = "timemode")]
        public string TimeMode { get; set; }

        [JsonProperty(PropertyName = "mode")]
        public string Mode { get; set; }

        /// <summary>
        /// The id comes back as a string here, while SubmitOrderRequest sends BillingAccountId as a
        /// long.
        /// </summary>
        [JsonProperty(PropertyName = "billingaccountid")]
        public string BillingAccountId { get; set; }

        /// <summary>
        /// Array form of the account ids, separate from the single BillingAccountId string.
        /// </summary>
        [JsonProperty(PropertyName = "billingaccountids")]
        public string[] BillingAccountIds { get; set; }

        [JsonProperty(PropertyName = "deliveryaddress")]
        public DeliveryAddress DeliveryAddress { get; set; }

        [JsonProperty(PropertyName = "customfields")]
        public BasketCustomField[] CustomFields { get; set; }
        
        [JsonProperty(PropertyName = "posreferenceresponse")]
        public string POSReferenceResponse { get; set; }

        [JsonProperty(PropertyName = "iseditable")]
        public bool IsEditable { get; set; }

        [JsonProperty(PropertyName = "discount")]
        public double Discount { get; set; }

        [JsonProperty(PropertyName = "discounts")]
        public Discount[] Discounts { get; set; }

        [JsonProperty(PropertyName = "orderref")]
        public string OrderReference { get; set; }

        /// <summary>
        /// Times are kept as the raw strings the service sends. Nothing here parses them.
        /// </summary>
        [JsonProperty(PropertyName = "timeplaced")]
        public string TimePlaced { get; set; }

        [JsonProperty(PropertyName = "readytime")]
        public string ReadyTime { get; set; }

        [JsonProperty(PropertyName = "vendorname")]
        public string VendorName { get; set; }

        [JsonProperty(PropertyName = "vendorextref")]
        public string VendorExternalReference { get; set; }

        [JsonProperty(PropertyName = "deliverymode")]
        public string DeliveryMode { get; set; }

        [JsonProperty(PropertyName = "customerhandoffcharge")]
        public double CustomerHandoffCharge { get; set; }

        [JsonProperty(PropertyName = "arrivalstatus")]
        public string ArrivalStatus { get; set; }

        [JsonProperty(PropertyName = "hasolopass")]
        public bool HasOloPass { get; set; }

        [JsonProperty(PropertyName = "products")]
        public OrderStatusProduct[] Products { get; set; }

        /// <summary>
        /// Products listed apart from Products and typed the same way.
        /// </summary>
        [JsonProperty(PropertyName = "unavailableproducts")]
        public OrderStatusProduct[] UnavailableProducts { get; set; }

        [JsonProperty(PropertyName = "totalfees")]
        public double TotalFees { get; set; }
    }
}
