/*
 * Read-only loyalty points and exchange rate, with extra details returned as a string dictionary.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Loyalty.Models
{
    public interface IAccountBalance
    {
        double LoyaltyPoints { get; }
        double CurrencyExchangeRate { get; }

        IDictionary<string, string> GetAdditionalInfo();
    }
}
