/*
 * Copies a car's make, model and color between the platform car interface, any concrete platform
 * car type and the framework CarInfo. The source is read without a null check.
 */
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering
{
	public static class CartCarMapper
	{
		public static T ToPlatform<T>(this ICartCar cartCar) where T : ICartCar, new()
		{
			return new T
			{
				Color = cartCar.Color,
				Make = cartCar.Make,
				Model = cartCar.Model,
			};
		}

		public static T ToPlatform<T>(this CarInfo carInfo) where T : ICartCar, new()
		{
			return new T
			{
				Color = carInfo.Color,
				Make = carInfo.Make,
				Model = carInfo.Model
			};
		}

		/// <summary>
		/// The CarInfo constructor takes make, model and color in that order, which differs from
		/// the property order used in the two methods above.
		/// </summary>
		public static CarInfo ToFramework(this ICartCar cartCar)
		{
			return new CarInfo(cartCar.Make, cartCar.Model, cartCar.Color);
		}
	}
}
