/*
 * Holds the JSON body for an order paid with several billing accounts. CreateFromPaymentInfo
 * copies the contact number and sets the user type, adding guest names for guests, then converts
 * every entry of PaymentInfo.BillingAccounts with ToDto. Reference, OrderReference, CustomData,
 * GuestOptIn, ShouldSave and AuthToken are not set by the factory.
 */
using WelneRo.Framework.Core.Services.FreedomPay;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace WelneRo.Framework.Core.Services.OloPayment
{
	[Serializable]
	public class SubmitOrderWithMultiplePaymentsRequest
	{
		[JsonProperty("authtoken")]
		public string AuthToken { get; set; }

		[JsonProperty("usertype", Required = Required.Always)]
		public string UserType { get; set; }

		[JsonProperty("firstname")]
		public string FirstName { get; set; }

		[JsonProperty("lastname")]
		public string LastName { get; set; }

		[JsonProperty("emailaddress")]
		public string Email { get; set; }

		[JsonProperty("contactnumber")]
		public string ContactNumber { get; set; }

		[JsonProperty("reference")]
		public string Reference { get; set; }

		[JsonProperty("saveonfile")]
		public string ShouldSave { get; set; }

		[JsonProperty("orderref")]
		public string OrderReference { get; set; }

		[JsonProperty("customdata")]
		public OrderCustomData[] CustomData { get; set; }

		[JsonProperty("guestoptin")]
		public string GuestOptIn { get; set; }

		[JsonProperty("billingaccounts")]
		public BillingAccountData[] BillingAccounts { get; set; }

		public static SubmitOrderWithMultiplePaymentsRequest CreateFromPaymentInfo(PaymentInfo paymentInfo)
		{
			SubmitOrderWithMultiplePaymentsRequest request = new SubmitOrderWithMultiplePaymentsRequest()
			{
				ContactNumber = paymentInfo.ContactNumber,
			};

			if (paymentInfo.IsLoggedIn)
			{
				request.UserType = UserTypes.User.Code;
			}
			else
			{
				request.UserType = UserTypes.Guest.Code;
				request.FirstName = paymentInfo.FirstName;
				request.LastName = paymentInfo.LastName;
				request.Email = paymentInfo.Email;
			}

			// Only the multiple-payments factories of PaymentInfo fill BillingAccounts; a record
			// from any other factory has it null, and then Select throws ArgumentNullException.
			request.BillingAccounts = paymentInfo.BillingAccounts.Select(item => item.ToDto()).ToArray();

			return request;
		}
	}
}
