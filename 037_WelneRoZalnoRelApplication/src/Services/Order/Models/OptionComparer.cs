/*
 * Compares order options through IsSameConfiguration and hashes them on OptionId;
 * OrderProductModel uses it to compare option lists.
 */
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    public class OptionComparer : IEqualityComparer<OrderOptionModel>
    {
        public bool Equals(OrderOptionModel x, OrderOptionModel y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            return x.IsSameConfiguration(y);
        }

        public int GetHashCode(OrderOptionModel obj)
        {
            // A null option or a null OptionId hashes to 0.
            return obj?.OptionId?.GetHashCode() ?? 0;
        }
    }
}
