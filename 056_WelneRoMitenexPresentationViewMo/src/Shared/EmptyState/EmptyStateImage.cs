/*
 * A fixed set of empty-state images, each wrapping a resource name; None wraps null.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState
{
    /// <summary>
    /// Represents images for empty states.
    /// </summary>
    public class EmptyStateImage
    {
        #region Static Properties

        public static EmptyStateImage None { get; } = new EmptyStateImage(null);

        public static EmptyStateImage LocationPoint { get; } = new EmptyStateImage("img_location_point_50");

        public static EmptyStateImage Basket { get; } = new EmptyStateImage("img_basket_51");

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so the three static instances are the only ones. Equals isn't overridden here,
        /// so comparisons are by reference.
        /// </summary>
        private EmptyStateImage(string resourceName)
        {
            ResourceName = resourceName;
        }

        #endregion

        #region Properties

        public string ResourceName { get; }

        #endregion
    }
}
