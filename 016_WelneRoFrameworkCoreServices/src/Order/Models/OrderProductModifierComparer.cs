/*
 * Equality comparer that lets sequence comparisons of modifiers use IsSameConfiguration.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class OrderProductModifierComparer : IEqualityComparer<OrderProductModifier>
    {
        public bool Equals(OrderProductModifier x, OrderProductModifier y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // Only one side can be null here, since two nulls already returned true through the
            // reference check.
            if (x is null || y is null)
            {
                return false;
            }

            return x.IsSameConfiguration(y);
        }

        /// <summary>
        /// The hash comes from ModifierId alone, and is 0 for a null modifier or a null id.
        /// </summary>
        public int GetHashCode(OrderProductModifier obj) => obj?.ModifierId?.GetHashCode() ?? 0;
    }
}
