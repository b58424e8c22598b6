/*
 * Result of a reorder: the new order plus short descriptions of the products that could not be
 * added, a list created empty on first read.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class ReorderResult
    {
        private IList<OrderProductShort> _orderProductsList;
        public Order Order { get; set; }
        public IList<OrderProductShort> ProductsNotReordered
        {
            get => _orderProductsList ?? (_orderProductsList = new List<OrderProductShort>());
            set => _orderProductsList = value;
        }
    }
}
