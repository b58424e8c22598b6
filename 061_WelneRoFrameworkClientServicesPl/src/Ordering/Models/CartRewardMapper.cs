/*
 * Copies a framework OrderReward into the caller's platform reward type field for field. The one
 * exception is that the reward's terms-and-conditions text fills the platform Description.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
	public static class CartRewardMapper
	{
		public static T ToPlatform<T>(this OrderReward cartReward) where T : ICartReward, new()
		{
			return new T
			{
				Id = cartReward.Id,
				Name = cartReward.Name,
				Description = cartReward.TermsAndConditions,
				Value = cartReward.Value,
				IsApplied = cartReward.IsApplied,
				QuantityAvailable = cartReward.QuantityAvailable,
				QuantityApplied = cartReward.QuantityApplied,
				Image = cartReward.Image,
				ExpirationDate = cartReward.ExpirationDate
			};
		}
	}
}
