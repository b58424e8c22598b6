/*
 * Holds the JSON body for submitting an order that uses a single payment. CreateFromPaymentInfo
 * always fills BillingMethod and ContactNumber, then sets the user type, adding guest names for
 * guests, and finally copies only the fields that match the PaymentInfo's PaymentType. AuthToken,
 * UserAuthToken, OrderReference and the prepaid fields are never touched by the factory.
 */
using WelneRo.Framework.Core.Services.FreedomPay;
using WelneRo.Framework.Core.Services.OloPayment.PaymentMethod;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace WelneRo.Framework.Core.Services.OloPayment
{
	[Serializable]
	public class SubmitOrderRequest
	{
		public const int MaxFirstNameLength = 36;
		public const int MaxLastNameLength = 36;

		[JsonProperty("authtoken")]
		public string AuthToken { get; set; }
		[JsonProperty("token")]
		public string Token { get; set; }

		[JsonProperty("cardlastfour")]
		public string CardLastFour { get; set; }

		/// <summary>
		/// With Required.Always, Newtonsoft.Json rejects a null value here; the factory always sets
		/// it to either the user code or the guest code.
		/// </summary>
		[JsonProperty("usertype", Required = Required.Always)]
		public string UserType { get; set; }

		[JsonProperty("billingschemeid")]
		public string BillingSchemeId { get; set; }

		[JsonProperty("firstname")]
		public string FirstName { get; set; }

		[JsonProperty("lastname")]
		public string LastName { get; set; }

		[JsonProperty("emailaddress")]
		public string Email { get; set; }

		[JsonProperty("contactnumber")]
		public string ContactNumber { get; set; }

		[JsonProperty("reference")]
		public string UserAuthToken { get; set; }

		[JsonProperty("cardnumber")]
		public string CardNumber { get; set; }

		/// <summary>
		/// Nullable so that these stay null for every payment type except credit card, the only
		/// branch that sets them.
		/// </summary>
		[JsonProperty("expiryyear")]
		public int? ExpirationYear { get; set; }

		[JsonProperty("expirymonth")]
		public int? ExpirationMonth { get; set; }

		[JsonProperty("cvv")]
		public string SecurityCode { get; set; }

		[JsonProperty("zip")]
		public string Zip { get; set; }

		/// <summary>
		/// Filled from bool.ToString, so the value sent is "True" or "False".
		/// </summary>
		[JsonProperty("saveonfile")]
		public string ShouldSave { get; set; }

		[JsonProperty("orderref")]
		public string OrderReference { get; set; }

		[JsonProperty("billingmethod", Required = Required.Always)]
		public string BillingMethod { get; set; }

		[JsonProperty("billingfields")]
		public BillingFieldData[] BillingFields { get; set; }
		[JsonProperty("prepaidtransactionid")]
		public string PrepaidTransactionId { get; set; }
		[JsonProperty("prepaiddescription")]
		public string PrepaidPaymentDescription { get; set; }

		/// <summary>
		/// Not nullable, so a request that does not use a billing account still carries 0 here.
		/// </summary>
		[JsonProperty("billingaccountid")]
		public long BillingAccountId { get; set; }

		[JsonProperty("cardtype")]
		public string CardType { get; set; }

		public static SubmitOrderRequest CreateFromPaymentInfo(PaymentInfo paymentInfo)
		{
			SubmitOrderRequest request = new SubmitOrderRequest()
			{
				BillingMethod = paymentInfo.PaymentType.PaymentCode,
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

			// Only these four payment types add fields; a PaymentInfo of any other type sends just
			// the method, user type, contact number and guest names.
			if (paymentInfo.PaymentType == BillingMethodType.CreditCard)
			{
				request.CardNumber = paymentInfo.CardNumber;
				request.SecurityCode = paymentInfo.SecurityCode;
				request.ExpirationYear = paymentInfo.ExpirationYear;
				request.ExpirationMonth = paymentInfo.ExpirationMonth;
				request.ShouldSave = paymentInfo.ShouldSave.ToString();
				request.Zip = paymentInfo.Zip;
			}
			else if (paymentInfo.PaymentType == BillingMethodType.GiftCard)
			{
				request.ShouldSave = paymentInfo.ShouldSave.ToString();
				request.Zip = paymentInfo.Zip;
				request.BillingSchemeId = paymentInfo.BillingSchemeId.ToString();

				// The null-conditional leaves the request's BillingFields null when the
				// PaymentInfo has none; otherwise each entry is converted through ToDto in the
				// same order.
				request.BillingFields = paymentInfo.BillingFields?.Select(item => item.ToDto()).ToArray();
			}

			else if (paymentInfo.PaymentType == BillingMethodType.DigitalWallet)
			{
				// The digital wallet card number is sent under cardlastfour, not cardnumber.
				request.CardLastFour = paymentInfo.CardNumber.ToString();
				request.ShouldSave = paymentInfo.ShouldSave.ToString();
				request.Zip = paymentInfo.Zip.ToString();
				request.BillingSchemeId = paymentInfo.BillingSchemeId.ToString();
				request.ContactNumber = paymentInfo.ContactNumber.ToString();
				request.ShouldSave = paymentInfo.ShouldSave.ToString();
				request.CardType = paymentInfo.CardType.ToString();
				request.Token= paymentInfo.ExternalProviderAccessToken.ToString();
			}
			else if (paymentInfo.PaymentType == BillingMethodType.BillingAccount)
			{
				// A saved payment is sent only as its account id, with no card fields.
				request.BillingAccountId = paymentInfo.BillingAccountId;
			}

			return request;
		}
	}
}
