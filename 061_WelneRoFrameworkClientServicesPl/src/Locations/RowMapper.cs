using System.Linq;

using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    /// <summary>
    /// Row mapper.
    /// </summary>
    public static class RowMapper
    {
        /// <summary>
        /// Mapper from platform <see cref="IRow"/> to <see cref="Row"/>.
        /// </summary>
        /// <param name="row">The <see cref="IRow"/>.</param>
        /// <returns>The <see cref="Row"/>.</returns>
        public static Row ToFramework(this IRow row)
        {
            // The projection is lazy and Elements must not be null, because unlike other mappers
            // there is no null-conditional operator here.
            var elements = row.Elements.Select(element => element.ToFramework());

            return new Row(elements);
        }

        /// <summary>
        /// Mapper from <see cref="IRow"/> to platform <see cref="IRow"/>.
        /// </summary>
        /// <param name="row">The <see cref="IRow"/>.</param>
        /// <returns>The <see cref="IRow"/>.</returns>
        public static TRow ToPlatform<TRow>(this IRow row)
            where TRow : IRow, new()
        {
            // Elements are assigned as they are, without per-element conversion, so the collection
            // is shared with the source row.
            return new TRow
            {
                Elements = row.Elements
            };
        }
    }
}
