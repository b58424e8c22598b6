/*
 * Maps a framework OrderProductSize to the caller's platform size type. The size's own Id becomes
 * CartSizeId, and its OptionId becomes SizeId.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
	public static class CartProductSizeMapper
	{
		public static T ToPlatform<T>(this OrderProductSize cartProductSize) where T : ICartProductSize, new()
		{
			return new T
			{
				CartSizeId = cartProductSize.Id,
				SizeId = cartProductSize.OptionId,
				Cost = cartProductSize.Cost,
				Name = cartProductSize.Name
			};
		}
	}
}
