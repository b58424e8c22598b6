/*
 * Converts a platform account balance into the domain AccountBalance by passing its loyalty
 * points, exchange rate and additional info to the constructor.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Client.Services.Platform.Loyalty.Models
{
    public static class AccountBalanceMapper
    {
        public static AccountBalance ToDomain(this IAccountBalance accountBalance)
        {
            // A null source yields null rather than an empty balance.
            if (accountBalance == null)
            {
                return null;
            }

            return new AccountBalance(
                accountBalance.LoyaltyPoints,
                accountBalance.CurrencyExchangeRate,
                accountBalance.GetAdditionalInfo());
        }
    }
}
