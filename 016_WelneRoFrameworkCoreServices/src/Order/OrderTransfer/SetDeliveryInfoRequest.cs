/*
 * Pairs an order id with the delivery info to set on it; the delivery info must not be null, and
 * SetDeliveryInfoCommand checks the order id later.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using FlexiMvvm;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
	public class SetDeliveryInfoRequest
	{
		public SetDeliveryInfoRequest(
			string orderId, DeliveryInfo deliveryInfo)
		{
			OrderId = orderId;
			DeliveryInfo = deliveryInfo
				.NotNull();
		}

		public string OrderId { get; }

		public DeliveryInfo DeliveryInfo { get; }
	}
}
