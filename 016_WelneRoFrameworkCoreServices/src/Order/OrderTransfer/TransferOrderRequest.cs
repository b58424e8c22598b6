/*
 * Holds the order id, target location and delivery info for a transfer; nothing is checked here,
 * and OrderTransferCommand later rejects a blank id or a zero location.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using FlexiMvvm;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
	public class TransferOrderRequest
	{
		public TransferOrderRequest(
			string orderId, long locationId, DeliveryInfo deliveryInfo)
		{
			OrderId = orderId;
			LocationId = locationId;
			DeliveryInfo = deliveryInfo;
		}

		public string OrderId { get; }

		public long LocationId { get; }

		public DeliveryInfo DeliveryInfo { get; }
	}
}
