/*
 * A cart made from an order, plus read-only products that failed to reorder.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICartFromOrderResult
    {
        ICart Cart { get; }
        IReadOnlyCollection<IOrderProductShort> FailedToReorderProducts { get; }
    }
}
