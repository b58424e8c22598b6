/*
 * Converts a platform distance matrix to the framework DistanceMatrix by mapping each row, and
 * builds a platform matrix of a chosen type from another.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Locations;
#nullable enable
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class DistanceMatrixMapper
    {
        public static DistanceMatrix? ToFramework(this IDistanceMatrix? distanceMatrix)
        {
            if (distanceMatrix == null)
            {
                return null;
            }

            // Rows are projected one by one through RowMapper.ToFramework. A null Rows would throw
            // here.
            return new DistanceMatrix(distanceMatrix.Rows.Select(RowMapper.ToFramework));
        }

        public static TDistanceMatrix ToPlatform<TDistanceMatrix>(this IDistanceMatrix distance)
            where TDistanceMatrix : IDistanceMatrix, new()
        {
            // Rows is handed over as is, without converting the individual rows.
            return new TDistanceMatrix()
            {
                Rows = distance.Rows
            };
        }
    }
}
#nullable disable
