/*
 * Mutable holder pairing an order type identifier with its name, both set by the constructor.
 */
namespace WelneRo.BrilaRex.Application.Domain.OrderType
{
   public class OrderTypeItem
    {
        public OrderTypeItem(string id, string orderType)
        {
            Id = id;
            OrderTypeName = orderType;
        }
        public string Id { get; set; }

        public string OrderTypeName { get; set; }
    }
}
