namespace WelneRo.Framework.Core.Services.Models
{
    /// <summary>
    /// The outcome of a wallet payment authorization: on success the payment token with the
    /// payer's card, contact and shipping details, otherwise the error message.
    /// </summary>
    public class FreedomPayPaymentResponse
    {
        public bool IsSuccess { get; set; }

        public string ErrorMessage { get; set; }

        public string Token { get; set; }

        public string Email { get; set; }

        public string PhoneNumber { get; set; }

        public string CardHolderName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CardLastFour { get; set; }

        public string CardType { get; set; }

        public string BillingZipCode { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string CountryCode { get; set; }
    }
}
