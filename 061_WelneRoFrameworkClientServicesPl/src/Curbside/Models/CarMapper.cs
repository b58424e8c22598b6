using WelneRo.Framework.Core.Services.Curbside;

namespace WelneRo.Framework.Client.Services.Platform.Curbside.Models
{
    /// <summary>
    /// Represents the CarMapper class. This class cannot be inherited.
    /// </summary>
    public static class CarMapper
    {
        /// <summary>
        /// Mapper from <see cref="Car"/> to <see cref="ICar"/>.
        /// </summary>
        /// <param name="car">The <see cref="Car"/>.</param>
        /// <returns>The <see cref="ICar"/>.</returns>
        public static TRequest ToPlatform<TRequest>(this Car car)
            where TRequest : ICar, new()
        {
            // Only make, model and colour are copied. The car has no identifier, so cars are
            // matched by these values.
            return new TRequest
            {
                Make = car.Make,
                Model = car.Model,
                Color = car.Color
            };
        }

        /// <summary>
        /// Mapper from <see cref="ICar"/> to <see cref="Car"/>.
        /// </summary>
        /// <param name="car">The <see cref="ICar"/>.</param>
        /// <returns>The <see cref="Car"/>.</returns>
        public static Car ToDomain(this ICar car)
        {
            // Null values are passed through unchanged to the Car constructor.
            return new Car(car.Make, car.Model, car.Color);
        }
    }
}
