/*
 * Builds the JSON body for submitting an order with a single payment method. CreateFromPaymentInfo
 * fills it from PaymentInfo. It first picks the user type, copying the guest contact fields when
 * the user is not logged in. Then it adds only the fields that belong to the chosen payment type.
 * Fields a branch skips keep their defaults: null for strings, null for nullable ints and 0 for
 * BillingAccountId.
 */
using Newtonsoft.Json;
using System.Linq;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
    [Serializable]
    public class SubmitOrderRequest
    {
        public const int MaxFirstNameLength = 36;
        public const int MaxLastNameLength = 36;

        [JsonProperty(PropertyName = "authtoken")]
        public string AuthToken { set; get; }

        /// <summary>
        /// Required.Always makes Json.NET throw when this value is null or missing during
        /// serialization or deserialization. CreateFromPaymentInfo sets it on both branches.
        /// </summary>
        [JsonProperty(PropertyName = "usertype", Required = Required.Always)]
        public string UserType { set; get; }

        [JsonProperty(PropertyName = "billingschemeid")]
        public string BillingSchemeId { set; get; }

        // Guest User Only Fields
        [JsonProperty(PropertyName = "firstname")]
        public string FirstName { set; get; }

        [JsonProperty(PropertyName = "lastname")]
        public string LastName { set; get; }

        [JsonProperty(PropertyName = "emailaddress")]
        public string Email { set; get; }

        [JsonProperty(PropertyName = "contactnumber")]
        public string ContactNumber { set; get; }

        [JsonProperty(PropertyName = "reference")]
        public string UserAuthToken { set; get; }

        [JsonProperty(PropertyName = "cardnumber")]
        public string CardNumber { set; get; }

        [JsonProperty(PropertyName = "expiryyear")]
        public int? ExpirationYear { set; get; }

        [JsonProperty(PropertyName = "expirymonth")]
        public int? ExpirationMonth { set; get; }

        [JsonProperty(PropertyName = "cvv")]
        public string SecurityCode { set; get; }

        [JsonProperty(PropertyName = "zip")]
        public string Zip { set; get; }

        [JsonProperty(PropertyName = "saveonfile")]
        public string ShouldSave { set; get; }

        [JsonProperty(PropertyName = "orderref")]
        public string OrderReference { set; get; }

        /// <summary>
        /// Also Required.Always. It comes from PaymentType.PaymentCode, so a payment type without a
        /// code breaks serialization.
        /// </summary>
        [JsonProperty(PropertyName = "billingmethod", Required = Required.Always)]
        public string BillingMethod { get; set; }

        [JsonProperty(PropertyName = "billingfields")]
        public BillingFieldData[] BillingFields { get; set; }

        [JsonProperty(PropertyName = "prepaidtransactionid")]
        public string PrepaidTransactionId { get; set; }

        [JsonProperty(PropertyName = "prepaiddescription")]
        public string PrepaidPaymentDescription { get; set; }

        /// <summary>
        /// A plain long, so it reads 0 on every path except the BillingAccount branch.
        /// </summary>
        [JsonProperty(PropertyName = "billingaccountid")]
        public long BillingAccountId { get; set; }

        /// <summary>
        /// Example: a logged-in user paying by credit card gets UserType "user" and null names. The
        /// card, CVV, expiry, save flag and zip are copied. BillingSchemeId stays null and
        /// BillingAccountId stays 0.
        /// </summary>
        public static SubmitOrderRequest CreateFromPaymentInfo(PaymentInfo paymentInfo)
        {
            var request = new SubmitOrderRequest
            {
                BillingMethod = paymentInfo.PaymentType.PaymentCode,
                ContactNumber = paymentInfo.ContactNumber
            };

            // Set UserType & User/Guest specific fields.
            if (paymentInfo.IsLoggedIn)
            {
                // Logged-in users send no name or email. The guest branch copies them instead.
                request.UserType = UserTypes.User.Code;
            }
            else
            {
                request.UserType = UserTypes.Guest.Code;
                request.FirstName = paymentInfo.FirstName;
                request.LastName = paymentInfo.LastName;
                request.Email = paymentInfo.Email;
            }

            // Add Credit Card specific fields
            if (paymentInfo.PaymentType == BillingMethodType.CreditCard)
            {
                request.CardNumber = paymentInfo.CardNumber;
                request.SecurityCode = paymentInfo.SecurityCode;
                request.ExpirationYear = paymentInfo.ExpirationYear;
                request.ExpirationMonth = paymentInfo.ExpirationMonth;
                // ShouldSave is sent as the string form of the source value, not as a JSON
                // boolean.
                request.ShouldSave = paymentInfo.ShouldSave.ToString();
                request.Zip = paymentInfo.Zip; 
            }
            // Add Stored Value Card specific fields
            else if (paymentInfo.PaymentType == BillingMethodType.GiftCard)
            {
                request.ShouldSave = paymentInfo.ShouldSave.ToString();
				request.Zip = paymentInfo.Zip;
                // The scheme id becomes a string here because the JSON property is declared as
                // string.
                request.BillingSchemeId = paymentInfo.BillingSchemeId.ToString();
                // A null BillingFields on the source stays null. Otherwise each entry is converted
                // through ToDto.
                request.BillingFields = paymentInfo.BillingFields?.Select(item => item.ToDto()).ToArray();
            }
            else if(paymentInfo.PaymentType == BillingMethodType.BillingAccount)
            {
                // Only this branch sets the stored account id. A payment type matching none of the
                // three branches sends only the method code, the contact number and the user
                // fields.
                request.BillingAccountId = paymentInfo.BillingAccountId;
            }
            return request;
        }
    }
}
