/*
 * Builds the empty-state view models that the location list shows when a search finds nothing,
 * when geolocation permission is missing, when there are no nearby locations, and during the two
 * loading phases. Each method returns a new instance built from localized strings.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels
{
    using FlexiMvvm.Commands;
    using WelneRo.Framework.Views;
    using WelneRo.ZalnoRel.Common.Resources;

    public static class PridetecEmptyStateFactory
    {
        /// <summary>
        /// The query is inserted into the explanation text with string.Format. A null query is
        /// formatted as an empty string.
        /// </summary>
        public static EmptyStateViewModel CreateLocationListNoSearchResultEmptyState(string searchQuery)
        {
            return new EmptyStateViewModel(
                PridetecEmptyStateImage.Default,
                Strings.Locations_NoSearchResults_Text,
                string.Format(Strings.Locations_NoSearchResultsExplanation_Text, searchQuery));
        }

        /// <summary>
        /// This is the only state here with a button: its caption and the supplied command are
        /// passed along, so tapping the button runs askPermissionsCommand.
        /// </summary>
        public static EmptyStateViewModel CreateLocationListNoGeolocationPermissionsEmptyState(
            Command askPermissionsCommand)
        {
            return new EmptyStateViewModel(
                PridetecEmptyStateImage.Default,
                Strings.Locations_GeolocationAccess_Title,
                Strings.Locations_GeolocationAccess_Description,
                Strings.Locations_GeolocationAccess_AllowAccess_Button,
                askPermissionsCommand);
        }

        /// <summary>
        /// The description format receives the brand name, not a location or a query.
        /// </summary>
        public static EmptyStateViewModel CreateLocationListNoNearbyLocationsEmptyState()
        {
            return new EmptyStateViewModel(
                PridetecEmptyStateImage.Default,
                Strings.Locations_NoNearbyLocations_Title,
                string.Format(
                    Strings.Locations_NoNearbyLocations_Description_Format,
                    Strings.BrandName));
        }

        /// <summary>
        /// Both loading states use EmptyStateImage.None and an empty title, so only their
        /// description text differs.
        /// </summary>
        public static EmptyStateViewModel CreateLocationListGeolocationLoadingEmptyState()
        {
            return new EmptyStateViewModel(
                EmptyStateImage.None,
                string.Empty,
                Strings.Locations_GeolocationLoading_Description);
        }

        public static EmptyStateViewModel CreateLocationListNearbyLocationsLoadingEmptyState()
        {
            return new EmptyStateViewModel(
                EmptyStateImage.None,
                string.Empty,
                Strings.Locations_LoadingNearbyLocations_Description);
        }
    }
}
