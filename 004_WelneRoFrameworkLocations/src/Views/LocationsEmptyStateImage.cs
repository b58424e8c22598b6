/*
 * Defines the fixed set of empty-state images for the locations screens as four static instances,
 * each naming an image resource that is passed to the EmptyStateImage base class.
 */
using JetBrains.Annotations;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Locations.Views
{
    public sealed class LocationsEmptyStateImage : EmptyStateImage
    {
        public static LocationsEmptyStateImage Locations { get; } = new LocationsEmptyStateImage("img_location_empty_state_120");

        public static LocationsEmptyStateImage NoLocationServices { get; } = new LocationsEmptyStateImage("img_no_location_services_empty_state_120");

        public static LocationsEmptyStateImage NoLocationsNearby { get; } = new LocationsEmptyStateImage("img_no_location_nearby_empty_state_120");

        public static LocationsEmptyStateImage NoCarsAdded { get; } = new LocationsEmptyStateImage("img_no_cars_added_120");

        /// <summary>
        /// Being private, the constructor stops other code from creating instances, so these four
        /// properties are the only values available.
        /// </summary>
        private LocationsEmptyStateImage([NotNull] string resourceName)
            : base(resourceName)
        {
        }
    }
}
