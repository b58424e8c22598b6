namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    /// <summary>
    /// Reason for showing empty state in Nearby section
    /// </summary>
    public enum NearbyEmptyState
    {
        /// <summary>
        /// Reasons why the Nearby section is empty; None means it is not showing an empty state.
        /// </summary>
        NoGeolocationPermissions,
        GeolocationLoading,
        FetchingLocations,
        NoLocationsNearby,
        None
    }
}
