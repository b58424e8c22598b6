/*
 * Copies nine reward fields of an ICartReward into a new concrete CartReward by plain assignment,
 * with no nested conversion; a null reward yields null.
 */
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
	public static class CartRewardMapper
	{
		public static CartReward ToPlatform(this ICartReward cartReward)
		{
			return cartReward == null
			? default
			: new CartReward
			{
				Id = cartReward.Id,
				Name = cartReward.Name,
				Description = cartReward.Description,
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
