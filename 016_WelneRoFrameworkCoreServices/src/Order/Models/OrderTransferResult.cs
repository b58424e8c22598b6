/*
 * Outcome of transferring a cart: the result kind, the resulting order and the products that could
 * not be moved.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class OrderTransferResult
    {
        private IList<OrderProduct> _orderProductsList;

        public TransferCartResult Result { get; set; }
        public Order Order { get; set; }

        /// <summary>
        /// Created empty on first read, so it never returns null.
        /// </summary>
        public IList<OrderProduct> ProductsNotTransferred
        {
            get => _orderProductsList ?? (_orderProductsList = new List<OrderProduct>());
            set => _orderProductsList = value;
        }
    }
}
