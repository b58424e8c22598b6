/*
 * Converts curbside pickup data between platform and framework models. A platform-to-platform copy
 * keeps the same car object, while the other two directions rebuild the car through CartCarMapper.
 * Every method returns null or default for a null source instead of throwing.
 */
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering
{
	public static class CurbsideInfoMapper
	{
		public static TCurbsideInfo ToPlatform<TCurbsideInfo>(this ICurbsideInfo curbsideInfo) where TCurbsideInfo : ICurbsideInfo, new()
		{
			if (curbsideInfo == null)
			{
				return default;
			}

			// Car is assigned as it stands, so the new object and its source share one car
			// instance.
			return new TCurbsideInfo
			{
				Car = curbsideInfo.Car
			};
		}

		/// <summary>
		/// A missing framework car is allowed and leaves the car unset.
		/// </summary>
		public static TCurbsideInfo ToPlatform<TCurbsideInfo, TCartCar>(this CurbsideInfo curbsideInfo)
			where TCurbsideInfo : ICurbsideInfo, new()
			where TCartCar : ICartCar, new()
		{
			if (curbsideInfo == null)
			{
				return default;
			}

			var platform = new TCurbsideInfo();
			if (curbsideInfo.Car != null)
			{
				platform.Car = curbsideInfo.Car.ToPlatform<TCartCar>();
			}

			return platform;
		}

		public static CurbsideInfo ToFramework(this ICurbsideInfo curbsideInfo)
		{
			if (curbsideInfo == null)
			{
				return null;
			}

			var car = curbsideInfo.Car?.ToFramework();
			var framework = new CurbsideInfo(car);
			return framework;
		}
	}
}
