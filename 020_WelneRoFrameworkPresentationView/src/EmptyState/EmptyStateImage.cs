/*
 * A closed set of empty-state images, each wrapping one image resource name.
 */
namespace WelneRo.Framework.Presentation.Views.EmptyState
{
    public class EmptyStateImage
    {
        /// <summary>
        /// The constructor is private, so the static instances below are the only values that can
        /// exist.
        /// </summary>
        private EmptyStateImage(string resourceName)
        {
            ResourceName = resourceName;
        }

        public string ResourceName { get; }

        /// <summary>
        /// None holds a null ResourceName, so any code that reads ResourceName must allow for null.
        /// </summary>
        public static EmptyStateImage None { get; } = new EmptyStateImage(null);

        public static EmptyStateImage DefaultLight { get; } = new EmptyStateImage("img_empty_state_light_120");

        public static EmptyStateImage Locations { get; } = new EmptyStateImage("img_location_empty_state_120");

        public static EmptyStateImage Card { get; } = new EmptyStateImage("img_payment_emptystate_120");

        public static EmptyStateImage Rewards { get; } = new EmptyStateImage("img_rewards_emptystate_120");
    }
}
