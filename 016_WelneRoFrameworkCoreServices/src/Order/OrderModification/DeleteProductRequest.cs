namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    /// <summary>
    /// A request to delete an <see cref="OrderProduct"/>
    /// </summary>
    public class DeleteProductRequest
    {
        /// <summary>
        /// The product key is a long, unlike the string product ids in the add requests.
        /// </summary>
        public DeleteProductRequest(string orderId, long productId)
        {
            OrderId = orderId;
            ProductId = productId;
        }

        public string OrderId { get; }

        /// <summary>
        /// The key of the <see cref="OrderProduct"/> to delete from the order.
        /// </summary>
        public long ProductId { get; }
    }
}
