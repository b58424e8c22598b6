/*
 * Carries the outcome of a cart rebuild: the rebuilt order plus the products that could not be
 * kept in it.
 */
using System;
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    public class CartRebuildResult
    {
        public CartRebuildResult(
            Models.Order order,
            IReadOnlyList<OrderProduct> lostProducts
        )
        {
            // Both arguments are checked here, so readers of Order and LostProducts never need
            // their own null checks.
            Order = order ?? throw new ArgumentNullException(nameof(order));
            LostProducts = lostProducts ?? throw new ArgumentNullException(nameof(lostProducts));
        }

        public Models.Order Order { get; }

        public IReadOnlyList<OrderProduct> LostProducts { get; }
    }
}
