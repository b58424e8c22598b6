namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptyState
{
    /// <summary>
    /// Defines enumeration for empty state image to show it in the UI.
    /// </summary>
    /// <remarks>
    /// Using string instead of actual image is useful in order to decouple from particular platforms and simplify UI logic.
    /// </remarks>
    public class EmptyStateImage
    {
        /// <summary>
        /// Specifies that no image will be shown (e.g. title will be shown only).
        /// </summary>
        public static EmptyStateImage None { get; } = new EmptyStateImage(null);

        /// <summary>
        /// Gets the default image for the empty state.
        /// </summary>
        public static EmptyStateImage Default { get; } = new EmptyStateImage("img_empty_state_120");

        /// <summary>
        /// Gets the image that represents locations functionality.
        /// </summary>
        public static EmptyStateImage Locations { get; } = new EmptyStateImage("img_location_emptystate_126");

        /// <summary>
        /// Gets the image that represents rewards functionality.
        /// </summary>
        public static EmptyStateImage Rewards { get; } = new EmptyStateImage("img_rewards_emptystate_120");

        /// <summary>
        /// Gets the image that represents search results in case of no matches.
        /// </summary>
        public static EmptyStateImage SearchNoResult { get; } = new EmptyStateImage("img_search_no_result_120");

        /// <summary>
        /// Gets the image that represents location data unavailable state.
        /// </summary>
        public static EmptyStateImage NoLocation { get; } = new EmptyStateImage("img_no_location_120");

        /// <summary>
        /// Gets the image that represents location disabled state.
        /// </summary>
        public static EmptyStateImage LocationTurnedOff { get; } = new EmptyStateImage("img_location_turnedoff_120");

        /// <summary>
        /// Gets the image that represents "no cars added" state.
        /// </summary>
        public static EmptyStateImage NoCarsAdded { get; } = new EmptyStateImage("img_no_cars_added_120");

        /// <summary>
        /// Gets the name of the image resource.
        /// </summary>
        public string? ResourceName { get; }

        /// <summary>
        /// The constructor is private, so the static members above are the only instances and can
        /// be compared by reference.
        /// </summary>
        private EmptyStateImage(string? resourceName)
        {
            // A null ResourceName, used by None, means no image is shown; other values name a
            // platform image resource and are not checked here.
            ResourceName = resourceName;
        }
    }
}
