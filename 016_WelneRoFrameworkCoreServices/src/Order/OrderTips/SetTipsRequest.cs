/*
 * Request pairing an order id with a tip, both settable only inside the class; only the order id
 * goes through Guard.NotEmpty.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.Order.OrderTips
{
    public class SetTipsRequest
    {
        public SetTipsRequest(string orderId, SetTips tip)
        {
            Guard.NotEmpty(orderId, nameof(orderId));
            
            OrderId = orderId;
			Tip = tip;
        }

        public string OrderId { get; private set; }
		
		public SetTips Tip { get; private set; }
    }
}
