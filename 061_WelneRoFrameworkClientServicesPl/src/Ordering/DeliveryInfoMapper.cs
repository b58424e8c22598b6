/*
 * Converts delivery details between platform and framework models by handing each part to its own
 * mapper: the delivery mode plus the curbside, dispatch and table-side parts. The single-type
 * ToPlatform reuses the source's part objects. The six-type overload builds new platform parts of
 * the requested concrete types, and ToFramework rebuilds the parts as framework objects. A null
 * source yields null or default in every method.
 */
using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering
{
	public static class DeliveryInfoMapper
	{
		public static TDeliveryInfo ToPlatform<TDeliveryInfo>(this IDeliveryInfo deliveryInfo)
			where TDeliveryInfo : IDeliveryInfo, new()
		{
			if (deliveryInfo == null)
			{
				return default;
			}

			return new TDeliveryInfo
			{
				DeliveryMode = deliveryInfo.DeliveryMode,
				CurbsideInfo = deliveryInfo.CurbsideInfo,
				DispatchInfo = deliveryInfo.DispatchInfo,
				TableSideInfo = deliveryInfo.TableSideInfo
			};
		}

		/// <summary>
		/// The part mappers called here return default for a null part, so a delivery that has only
		/// dispatch data maps with CurbsideInfo and TableSideInfo left null.
		/// </summary>
		public static TDeliveryInfo ToPlatform<TDeliveryInfo, TCurbsideInfo, TCartCar, TDispatchInfo, TTableSideInfo, TDeliveryAddress>(
			this DeliveryInfo deliveryInfo)
			where TDeliveryInfo : IDeliveryInfo, new()
			where TCurbsideInfo : ICurbsideInfo, new()
			where TCartCar : ICartCar, new()
			where TDispatchInfo : IDispatchInfo, new()
			where TTableSideInfo : ITableSideInfo, new()
			where TDeliveryAddress : IDeliveryAddress, new()
		{
			if (deliveryInfo == null)
			{
				return default;
			}

			return new TDeliveryInfo
			{
				DeliveryMode = deliveryInfo.DeliveryMode.ToPlatform(),
				CurbsideInfo = deliveryInfo.CurbsideInfo.ToPlatform<TCurbsideInfo, TCartCar>(),
				DispatchInfo = deliveryInfo.DispatchInfo.ToPlatform<TDispatchInfo, TDeliveryAddress>(),
				TableSideInfo = deliveryInfo.TableSideInfo.ToPlatform<TTableSideInfo>()
			};
		}

		public static DeliveryInfo ToFramework(this IDeliveryInfo deliveryInfo)
		{
			if (deliveryInfo == null)
			{
				return null;
			}

			// DeliveryMode is mapped as a value with no null guard. The three parts use ?., so any
			// part that is absent reaches the DeliveryInfo constructor as null.
			var deliveryMode = DeliveryModeMapper.ToFramework(deliveryInfo.DeliveryMode);
			var curbsideInfo = deliveryInfo.CurbsideInfo?.ToFramework();
			var dispatchInfo = deliveryInfo.DispatchInfo?.ToFramework();
			var tableSideInfo = deliveryInfo.TableSideInfo?.ToFramework();

			return new DeliveryInfo(deliveryMode, curbsideInfo, dispatchInfo, tableSideInfo);
		}
	}
}
