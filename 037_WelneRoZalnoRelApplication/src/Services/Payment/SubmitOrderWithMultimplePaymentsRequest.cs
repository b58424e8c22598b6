/*
 * Builds the order submit body for paying with several billing accounts at once.
 * CreateFromPaymentInfo sets the contact number and the user type. It copies first name, last name
 * and email only for guests. It then converts every entry of PaymentInfo.BillingAccounts through
 * ToDto. Reference, OrderReference, CustomData, GuestOptIn and ShouldSave are not set by the
 * factory and stay null until the caller fills them.
 */
using Newtonsoft.Json;
using System.Linq;
using System;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
    [Serializable]
    public class SubmitOrderWithMultimplePaymentsRequest
    {
        [JsonProperty(PropertyName = "authtoken")]
        public string AuthToken { set; get; }

        /// <summary>
        /// Required.Always makes serialization throw if this is null. Both branches of the factory
        /// set it.
        /// </summary>
        [JsonProperty(PropertyName = "usertype", Required = Required.Always)]
        public string UserType { set; get; }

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
        public string Reference { set; get; }

        [JsonProperty(PropertyName = "saveonfile")]
        public string ShouldSave { set; get; }

        [JsonProperty(PropertyName = "orderref")]
        public string OrderReference { set; get; }

        [JsonProperty(PropertyName = "customdata")]
        public OrderCustomData[] CustomData { get; set; }

        [JsonProperty(PropertyName = "guestoptin")]
        public string GuestOptIn { set; get; }

        [JsonProperty(PropertyName = "billingaccounts")]
        public BillingAccountData[] BillingAccounts { get; set; }

        public static SubmitOrderWithMultimplePaymentsRequest CreateFromPaymentInfo(PaymentInfo paymentInfo)
        {
            var request = new SubmitOrderWithMultimplePaymentsRequest
            {
                ContactNumber = paymentInfo.ContactNumber
            };

            // Set UserType & User/Guest specific fields.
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

            // Expects BillingAccounts to be non-null, because Select throws ArgumentNullException
            // on a null source. An empty list gives an empty array.
            request.BillingAccounts = paymentInfo.BillingAccounts.Select(item => item.ToDto()).ToArray();

            return request;
        }

    }
}
