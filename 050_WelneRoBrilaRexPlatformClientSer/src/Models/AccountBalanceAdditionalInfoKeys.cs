namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Keys under which <see cref="AccountBalance.GetAdditionalInfo"/> stores the balance's extra
    /// values; readers look them up by the same strings.
    /// </summary>
    public static class AccountBalanceAdditionalInfoKeys
    {
        public static string UnbankedPointsKey { get; } = "UnbankedPointsKey";
        public static string PointsToCurrencyExchangeRateKey { get; } = "PointsToCurrencyExchangeRateKey";
        public static string PointsConversionThresholdKey { get; } = "PointsConversionThresholdKey";
    }
}
