/*
 * Converts a platform cart rebuild result into the framework CartRebuildResult, mapping both its
 * cart and its lost products.
 */
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using System;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class CartRebuildResultMapper
    {
        public static CartRebuildResult ToFramework(this ICartRebuildResult model)
        {
            // Unlike most mappers here, a null model is treated as an error, not as a null result.
            if (model is null) throw new ArgumentNullException(nameof(model));

            return new CartRebuildResult(model.Cart.ToFramework(), model.LostProducts.ToFramework());
        }
    }
}
