using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    /// <summary>
    /// Matrix search params mapper.
    /// </summary>
    public static class MatrixSearchParamsMapper
    {
        /// <summary>
        /// Mapper from <see cref="IMatrixSearchParams"/> to platform <see cref="IMatrixSearchParams"/>.
        /// </summary>
        /// <param name="searchParams">The <see cref="IMatrixSearchParams"/>.</param>
        /// <returns>The <see cref="IMatrixSearchParams"/>.</returns>
        public static TMatrixSearchParams ToPlatform<TMatrixSearchParams>(this IMatrixSearchParams searchParams)
            where TMatrixSearchParams : IMatrixSearchParams, new()
        {
            // This overload takes the interface, so a platform instance can be copied into another
            // platform type. All five fields are copied as they are.
            return new TMatrixSearchParams
            {
                OriginCoordinate = searchParams.OriginCoordinate,
                DestinationCoordinate = searchParams.DestinationCoordinate,
                TravelMode = searchParams.TravelMode,
                UnitMode = searchParams.UnitMode,
                Language = searchParams.Language
            };
        }

        /// <summary>
        /// Mapper from <see cref="MatrixSearchParams"/> to <see cref="IMatrixSearchParams"/>.
        /// </summary>
        /// <param name="searchParams">The <see cref="MatrixSearchParams"/>.</param>
        /// <returns>The <see cref="IMatrixSearchParams"/>.</returns>
        public static TMatrixSearchParams ToPlatform<TMatrixSearchParams>(this MatrixSearchParams searchParams)
            where TMatrixSearchParams : IMatrixSearchParams, new()
        {
            // The fields are the same as in the interface overload. Keep the two overloads in step
            // when a field is added.
            return new TMatrixSearchParams
            {
                OriginCoordinate = searchParams.OriginCoordinate,
                DestinationCoordinate = searchParams.DestinationCoordinate,
                TravelMode = searchParams.TravelMode,
                UnitMode = searchParams.UnitMode,
                Language = searchParams.Language
            };
        }
    }
}
