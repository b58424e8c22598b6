using System.Globalization;
using WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Framework.Core.Services.Rewards.Models
{
    public static class AccountBalanceExtensions
    {
        /// <summary>
        /// Gets the unbanked points value from the provided account balance.
        /// </summary>
        /// <param name="accountBalance">The account balance to read the unbanked points value from.</param>
        /// <returns>The unbanked points value.</returns>
        public static double GetUnbankedPoints(this AccountBalance accountBalance)
        {
            double unbankedPoints = 0;
            // Returns 0 when the key is absent or unparsable; a null AdditionalInfo throws.
            if (accountBalance.AdditionalInfo.TryGetValue(AccountBalanceAdditionalInfoKeys.UnbankedPointsKey, out string unbankedPointsStringValue))
            {
                // A failed parse leaves the out value at 0, so a malformed value reads the same as
                // a missing key.
                double.TryParse(unbankedPointsStringValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out unbankedPoints);
            }

            return unbankedPoints;
        }

        /// <summary>
        /// Gets the points conversion threshold from the provided account balance.
        /// </summary>
        /// <param name="accountBalance">The account balance to read the points conversion threshold from.</param>
        /// <returns>The points conversion threshold.</returns>
        public static int GetPointsConversionThreshold(this AccountBalance accountBalance)
        {
            int pointsConversionThreshold = 0;
            if (accountBalance.AdditionalInfo.TryGetValue(AccountBalanceAdditionalInfoKeys.PointsConversionThresholdKey, out string rewardThresholdContent))
            {
                // Parses with the current culture; a non-integer such as "10.5" fails and yields
                // 0.
                int.TryParse(rewardThresholdContent, out pointsConversionThreshold);
            }

            return pointsConversionThreshold;
        }

        /// <summary>
        /// Gets the points to currency exchange rate value from the provided account balance.
        /// </summary>
        /// <param name="accountBalance">The account balance to read the points to currency exchange rate from.</param>
        /// <returns>The points to currency exchange rate.</returns>
        public static double GetPointsToCurrencyExchangeRate(this AccountBalance accountBalance)
        {
            // A result of 0 means missing or unparsable.
            double pointsToCurrencyRate = 0;
            if (accountBalance.AdditionalInfo.TryGetValue(AccountBalanceAdditionalInfoKeys.PointsToCurrencyExchangeRateKey, out string pointsToCurrencyRateStringValue))
            {
                // Parsing uses the invariant culture, so "0.01" reads the same whatever the device's
                // decimal separator.
                double.TryParse(pointsToCurrencyRateStringValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out pointsToCurrencyRate);
            }

            return pointsToCurrencyRate;
        }
    }
}
