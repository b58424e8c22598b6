/*
 * Holds the deserialized reply to an order submission, with each property bound to a lower-case
 * JSON key. None of the keys is marked as required, so any key that is missing leaves its property
 * at the default of null, 0 or false. Money amounts are doubles, so sums of fields can differ from
 * the total in the last digits. TimePlaced and ReadyTime stay as raw strings and are not parsed
 * here.
 */
using WelneRo.Framework.Core.Services.FreedomPay;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment
{
	[System.Serializable]
	public class SubmitOrderResponse
	{
		[JsonProperty("id")]
		public string Id { get; set; }

		[JsonProperty("oloid")]
		public string OloId { get; set; }

		[JsonProperty("vendorid")]
		public long VendorId { get; set; }

		[JsonProperty("status")]
		public string Status { get; set; }

		[JsonProperty("subtotal")]
		public double Subtotal { get; set; }

		[JsonProperty("salestax")]
		public double SalesTax { get; set; }

		[JsonProperty("taxes")]
		public TaxResult[] Taxes { get; set; }

		[JsonProperty("total")]
		public double Total { get; set; }

		[JsonProperty("timemode")]
		public string TimeMode { get; set; }

		[JsonProperty("mode")]
		public string Mode { get; set; }

		/// <summary>
		/// This is a string here, even though the request sends billingaccountid as a long.
		/// </summary>
		[JsonProperty("billingaccountid")]
		public string BillingAccountId { get; set; }

		/// <summary>
		/// This is a separate list of ids next to the single BillingAccountId, and the two are not
		/// reconciled here.
		/// </summary>
		[JsonProperty("billingaccountids")]
		public string[] BillingAccountIds { get; set; }

		[JsonProperty("deliveryaddress")]
		public DeliveryAddress DeliveryAddress { get; set; }

		[JsonProperty("customfields")]
		public BasketCustomField[] CustomFields { get; set; }

		[JsonProperty("posreferenceresponse")]
		public string POSReferenceResponse { get; set; }

		[JsonProperty("iseditable")]
		public bool IsEditable { get; set; }

		[JsonProperty("discount")]
		public double Discount { get; set; }

		[JsonProperty("discounts")]
		public Discount[] Discounts { get; set; }

		[JsonProperty("tip")]
		public double Tip { get; set; }

		[JsonProperty("orderref")]
		public string OrderReference { get; set; }

		[JsonProperty("timeplaced")]
		public string TimePlaced { get; set; }

		[JsonProperty("readytime")]
		public string ReadyTime { get; set; }

		[JsonProperty("vendorname")]
		public string VendorName { get; set; }

		[JsonProperty("vendorextref")]
		public string VendorExternalReference { get; set; }

		[JsonProperty("deliverymode")]
		public string DeliveryMode { get; set; }

		[JsonProperty("customerhandoffcharge")]
		public double CustomerHandoffCharge { get; set; }

		[JsonProperty("arrivalstatus")]
		public string ArrivalStatus { get; set; }

		[JsonProperty("hasolopass")]
		public bool HasOloPass { get; set; }

		[JsonProperty("products")]
		public OrderStatusProduct[] Products { get; set; }

		[JsonProperty("unavailableproducts")]
		public OrderStatusProduct[] UnavailableProducts { get; set; }

		[JsonProperty("totalfees")]
		public double TotalFees { get; set; }

		[JsonProperty("fees")]
		public OrderFee[] Fees { get; set; }
	}
}
