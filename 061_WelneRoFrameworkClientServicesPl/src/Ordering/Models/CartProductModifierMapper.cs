/*
 * Maps order product modifiers in both directions: framework to a platform type of the caller's
 * choice, and platform back to the domain OrderProductModifier. The order-level modifier ID
 * becomes CartModifierId on the platform side and is restored on the way back.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
	public static class CartProductModifierMapper
	{
		public static T ToPlatform<T>(this OrderProductModifier cartProductModifier) where T : ICartProductModifier, new()
		{
			return new T
			{
                CartModifierId = cartProductModifier.OrderModifierId,
                ModifierId = cartProductModifier.ModifierId,
				Quantity = cartProductModifier.Quantity,
				Cost = cartProductModifier.Cost,
				GroupName = cartProductModifier.GroupName,
				Name = cartProductModifier.Name
			};
		}

        /// <summary>
        /// This method returns null for a null model, whereas ToPlatform above reads its source
        /// without a check.
        /// </summary>
        public static OrderProductModifier? ToDomain(this ICartProductModifier model)
        {
            if (model is null) return null;

            return new OrderProductModifier(model.ModifierId, model.Name, model.Cost)
            {
                GroupName = model.GroupName,
                Quantity = model.Quantity,
                OrderModifierId = model.CartModifierId
            };
        }
    }
}
