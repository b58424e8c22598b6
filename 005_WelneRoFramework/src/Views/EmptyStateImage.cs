using System;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Represents an image shown at empty state area.
    /// </summary>
    public class EmptyStateImage
    {
        /// <summary>
        /// Used only for None, whose resource name stays empty.
        /// </summary>
        private EmptyStateImage()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmptyStateImage"/> class.
        /// </summary>
        /// <param name="resourceName">The resource name.</param>
        protected EmptyStateImage(string resourceName)
        {
            // Named images must carry a non-empty resource name; only None has an empty one.
            ResourceName = resourceName is null
                ? throw new ArgumentNullException(nameof(resourceName))
                : string.IsNullOrEmpty(resourceName)
                    ? throw new ArgumentException("Value cannot be null or empty.", nameof(resourceName))
                    : resourceName;
        }

        /// <summary>
        /// Gets an empty image.
        /// </summary>
        public static EmptyStateImage None { get; } = new EmptyStateImage();

        /// <summary>
        /// Gets a maintenance image.
        /// </summary>
        public static EmptyStateImage Maintenance { get; } = new EmptyStateImage("img_maintenance_120");

        /// <summary>
        /// Gets the resource name.
        /// </summary>
        public string ResourceName { get; } = string.Empty;
    }
}
