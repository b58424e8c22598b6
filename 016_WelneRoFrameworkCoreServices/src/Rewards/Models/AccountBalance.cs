namespace WelneRo.Framework.Core.Services.Rewards.Models
{
    using System.Collections.Generic;
    using System.Linq;


    /// <summary>
    /// Represents a rewards account balance.
    /// </summary>
    /// <seealso cref="WelneRo.Framework.Core.Models.ValueObject" />
    public class AccountBalance : ValueObject
    {
        /// <summary>
        /// Created on first read, so a null passed to the constructor becomes an empty dictionary.
        /// AdditionalInfo never returns null.
        /// </summary>
        private IDictionary<string, string> _additionalInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountBalance"/> class.
        /// </summary>
        public AccountBalance()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountBalance"/> class.
        /// </summary>
        /// <param name="loyaltyPoints">The loyalty points.</param>
        /// <param name="currencyExchangeRate">The currency exchange rate.</param>
        /// <param name="additionalInfo">The additional information.</param>
        public AccountBalance(double loyaltyPoints, double currencyExchangeRate, IDictionary<string, string> additionalInfo)
        {
            LoyaltyPoints = loyaltyPoints;
            CurrencyExchangeRate = currencyExchangeRate;
            // The caller's dictionary is stored by reference, so changes the caller makes later
            // show up here.
            _additionalInfo = additionalInfo;
        }

        /// <summary>
        /// Gets or sets the loyalty points.
        /// </summary>
        public double LoyaltyPoints { get; set; }

        /// <summary>
        /// Gets or sets the currency exchange rate.
        /// </summary>
        public double CurrencyExchangeRate { get; set; }

        /// <summary>
        /// Gets the additional information.
        /// </summary>
        public IDictionary<string, string> AdditionalInfo => _additionalInfo ?? (_additionalInfo = new Dictionary<string, string>());

        /// <inheritdoc cref="ValueObject.GetAtomicValues" />
        protected override IEnumerable<object> GetAtomicValues()
        {
            yield return LoyaltyPoints;
            yield return CurrencyExchangeRate;
            // Entries are folded by XOR of the hash of key+value, so order does not matter and an
            // empty dictionary contributes 0. Because key and value are joined, {"a":"bc"} and
            // {"ab":"c"} both hash "abc" and give the same value.
            yield return AdditionalInfo.Any()
                ? AdditionalInfo.Select(x => (x.Key + x.Value).GetHashCode()).Aggregate((x, y) => x ^ y)
                : 0;
        }
    }
}
