/*
 * Converts the dispatch part of an order, which holds the delivery address, between platform and
 * framework models, returning null or default for a null source. The two-type overload also
 * converts the address into the requested concrete platform address type. The single-type overload
 * reuses the source's address object.
 */
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering
{
	public static class DispatchInfoMapper
	{
		public static TDispatchInfo ToPlatform<TDispatchInfo>(this IDispatchInfo dispatchInfo)
			where TDispatchInfo : IDispatchInfo, new()
		{
			if (dispatchInfo == null)
			{
				return default;
			}

			return new TDispatchInfo
			{
				DeliveryAddress = dispatchInfo.DeliveryAddress
			};
		}

		public static TDispatchInfo ToPlatform<TDispatchInfo, TDeliveryAddress>(this DispatchInfo dispatchInfo)
			where TDispatchInfo : IDispatchInfo, new()
			where TDeliveryAddress : IDeliveryAddress, new()
		{
			if (dispatchInfo == null)
			{
				return default;
			}

			return new TDispatchInfo
			{
				DeliveryAddress = dispatchInfo.DeliveryAddress.ToPlatform<TDeliveryAddress>()
			};
		}

		public static DispatchInfo ToFramework(this IDispatchInfo dispatchInfo)
		{
			if (dispatchInfo == null)
			{
				return null;
			}

			// A missing address is not skipped: it is passed to the DispatchInfo constructor as
			// null.
			var deliveryAddress = dispatchInfo.DeliveryAddress?.ToFramework();

			return new DispatchInfo(deliveryAddress);
		}
	}
}
