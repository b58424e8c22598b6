/*
 * Builds EmptyStateViewModel instances for the location list and no-cars screens by pairing a
 * LocationsEmptyStateImage with texts from LocationsStrings. Every method checks the factory
 * argument for null but uses it for nothing else, so the factory serves only as the receiver that
 * makes these extension methods available. Two constructor shapes appear: image, title and
 * description for informational states, and the same three plus a button label and command for
 * states that offer an action.
 */
using System;
using FlexiMvvm.Commands;
using WelneRo.Framework.Views;
using WelneRo.Framework.Localization;
using WelneRo.Framework.Locations.Localization;

namespace WelneRo.Framework.Locations.Views
{
    public static class EmptyStateFactoryExtensions
    {
        /// <summary>
        /// A null searchQuery is formatted as an empty string by string.Format, while a translated
        /// format string that refers to an index above {0} throws FormatException.
        /// </summary>
        public static EmptyStateViewModel CreateLocationListNoSearchResultEmptyState(this IEmptyStateFactory emptyStateFactory, string searchQuery)
        {
            if (emptyStateFactory is null)
                throw new ArgumentNullException(nameof(emptyStateFactory));

            return new EmptyStateViewModel(
                LocationsEmptyStateImage.Locations,
                LocationsStrings.LocationList_NoSearchResults_Text,
                string.Format(LocationsStrings.LocationList_NoSearchResultsExplanation_FormatText, searchQuery));
        }

        /// <summary>
        /// The command is checked because it backs the button whose label is the
        /// ProvideGeolocationAccess text; the empty-state view model gets no default command.
        /// </summary>
        public static EmptyStateViewModel CreateLocationListNoGeolocationPermissionsEmptyState(
            this IEmptyStateFactory emptyStateFactory,
            Command askPermissionsCommand)
        {
            if (emptyStateFactory is null)
                throw new ArgumentNullException(nameof(emptyStateFactory));

            if (askPermissionsCommand is null)
                throw new ArgumentNullException(nameof(askPermissionsCommand));

            return new EmptyStateViewModel(
                LocationsEmptyStateImage.NoLocationServices,
                LocationsStrings.LocationList_GeolocationAccessTitle_Text,
                LocationsStrings.LocationList_GeolocationAccessDescription_Text,
                LocationsStrings.LocationList_ProvideGeolocationAccess_Text,
                askPermissionsCommand);
        }

        /// <summary>
        /// Passes string.Empty as the title so only the loading description appears; the
        /// fetching-locations state below takes the same shape with a different description key.
        /// </summary>
        public static EmptyStateViewModel CreateLocationListGeolocationLoadingEmptyState(this IEmptyStateFactory emptyStateFactory)
        {
            if (emptyStateFactory is null)
                throw new ArgumentNullException(nameof(emptyStateFactory));

            return new EmptyStateViewModel(
                LocationsEmptyStateImage.Locations,
                string.Empty,
                LocationsStrings.LocationList_GeolocationLoadingDescription_Text);
        }

        public static EmptyStateViewModel CreateLocationListFetchingLocationsEmptyState(this IEmptyStateFactory emptyStateFactory)
        {
            if (emptyStateFactory is null)
                throw new ArgumentNullException(nameof(emptyStateFactory));

            return new EmptyStateViewModel(
                LocationsEmptyStateImage.Locations,
                string.Empty,
                LocationsStrings.LocationList_LoadingDescription_Text);
        }

        /// <summary>
        /// Uses the Tableside title and description keys, and otherwise matches
        /// CreateLocationListNoLocationsNearbyEmptyState, which shares the same image and BrandName
        /// argument.
        /// </summary>
        public static EmptyStateViewModel CreateLocationListNoLocationsNearbyTableSideEmptyState(this IEmptyStateFactory emptyStateFactory)
        {
            if (emptyStateFactory is null)
                throw new ArgumentNullException(nameof(emptyStateFactory));

            return new EmptyStateViewModel(
                LocationsEmptyStateImage.NoLocationsNearby,
                LocationsStrings.LocationList_SearchPromptTablesideTitle_Text,
                string.Format(LocationsStrings.LocationList_SearchPromptTablesideDescription_Text, Strings.BrandName));
        }

        public static EmptyStateViewModel CreateLocationListNoLocationsNearbyEmptyState(this IEmptyStateFactory emptyStateFactory)
        {
            if (emptyStateFactory is null)
                throw new ArgumentNullException(nameof(emptyStateFactory));

            return new EmptyStateViewModel(
                LocationsEmptyStateImage.NoLocationsNearby,
                LocationsStrings.LocationList_SearchPromptTitle_Text,
                string.Format(LocationsStrings.LocationList_SearchPromptDescription_Text, Strings.BrandName));

        }

        /// <summary>
        /// Follows the same action shape as the geolocation permission state, using the NoCarsAdded
        /// image and the three EmptyState_NoCarsAdded texts.
        /// </summary>
        public static EmptyStateViewModel CreateNoCarsAddedEmptyState(
            this IEmptyStateFactory emptyStateFactory,
            Command actionCommand)
        {
            if (emptyStateFactory is null)
                throw new ArgumentNullException(nameof(emptyStateFactory));

            if (actionCommand is null)
                throw new ArgumentNullException(nameof(actionCommand));

            return new EmptyStateViewModel(
                LocationsEmptyStateImage.NoCarsAdded,
                LocationsStrings.EmptyState_NoCarsAdded_Title,
                LocationsStrings.EmptyState_NoCarsAdded_Description,
                LocationsStrings.EmptyState_NoCarsAdded_Action_Button,
                actionCommand);
        }
    }
}
