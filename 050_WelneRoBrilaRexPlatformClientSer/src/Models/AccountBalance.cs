/*
 * Loyalty account balance model, read from and written to JSON under the names in its attributes
 * and exposed through IAccountBalance. The interface's LoyaltyPoints reads the banked currency.
 * Unbanked points, the conversion threshold and the points-to-currency rate are passed on as
 * strings through GetAdditionalInfo.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System;
using WelneRo.Framework.Client.Services.Platform.Loyalty.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    	public class AccountBalance : IAccountBalance
    	{
    		/// <summary>
    		/// A null BankedCurrency yields 0, so callers of the interface never see null: null
    		/// gives 0.0, and 12.5 gives 12.5. UnbankedPoints is not counted in this value.
    		/// </summary>
    		double IAccountBalance.LoyaltyPoints => BankedCurrency ?? default;
    		/// <summary>
    		/// Builds a new dictionary on each call, with three entries under keys taken from
    		/// AccountBalanceAdditionalInfoKeys.
    		/// </summary>
    		public IDictionary<string, string> GetAdditionalInfo()
    		{
    			var dictionary = new Dictionary<string, string>();
    			// A null UnbankedPoints is stored as a null value rather than skipped, so the key
    			// is still present.
    			dictionary.Add(AccountBalanceAdditionalInfoKeys.UnbankedPointsKey, UnbankedPoints?.ToString());
    			dictionary.Add(AccountBalanceAdditionalInfoKeys.PointsConversionThresholdKey, PointsConversionThreshold.ToString());
    			// double.ToString uses the current culture, so a rate of 0.5 may appear as "0,5"
    			// on some systems, and whoever reads it back must parse it with the same culture.
    			dictionary.Add(AccountBalanceAdditionalInfoKeys.PointsToCurrencyExchangeRateKey, PointsToCurrencyExchangeRate.ToString());
    			return dictionary;
    		}
    		///<summary>Platform model constructor.</summary>
    		public AccountBalance()
    		{
    		}
    		///<summary>Platform model constructor with all properties.</summary>
    		public AccountBalance(long lifetimeVisits = default(long), double currencyExchangeRate = default(double), double pointsToCurrencyExchangeRate = default(double), int pointsConversionThreshold = default(int), double? unbankedPoints = default(double?), double? bankedCurrency = default(double?), double? expiringBankedCurrency = default(double?), DateTime? bankedCurrencyExpiringOn = default(DateTime?))
    		{
    			LifetimeVisits = lifetimeVisits;
    			CurrencyExchangeRate = currencyExchangeRate;
    			PointsToCurrencyExchangeRate = pointsToCurrencyExchangeRate;
    			PointsConversionThreshold = pointsConversionThreshold;
    			UnbankedPoints = unbankedPoints;
    			BankedCurrency = bankedCurrency;
    			ExpiringBankedCurrency = expiringBankedCurrency;
    			BankedCurrencyExpiringOn = bankedCurrencyExpiringOn;
    		}
    		[JsonProperty(PropertyName = "lifetimeVisits")]
    		public long LifetimeVisits
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "currencyExchangeRate")]
    		public double CurrencyExchangeRate
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "pointsToCurrencyExchangeRate")]
    		public double PointsToCurrencyExchangeRate
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "pointsConversionThreshold")]
    		public int PointsConversionThreshold
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "unbankedPoints")]
    		public double? UnbankedPoints
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "bankedCurrency")]
    		public double? BankedCurrency
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "expiringBankedCurrency")]
    		public double? ExpiringBankedCurrency
    		{
    			get; set;
    		}
    		[JsonProperty(PropertyName = "bankedCurrencyExpiringOn")]
    		public DateTime? BankedCurrencyExpiringOn
    		{
    			get; set;
    		}
    	}
}
