using System;
using FlexiMvvm;
using FlexiMvvm.Bundles;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Maintenance.Views
{
    /// <summary>
    /// The maintenance view model parameters.
    /// </summary>
    public sealed class MaintenanceParameters : Parameters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceParameters"/> class.
        /// </summary>
        /// <param name="description">The maintenance description.</param>
        public MaintenanceParameters(string description)
        {
            // Empty descriptions are rejected because the getter treats the stored value as
            // required.
            Description = description is null
                ? throw new ArgumentNullException(nameof(description))
                : string.IsNullOrEmpty(description)
                    ? throw new ArgumentException("Value cannot be null or empty.", nameof(description))
                    : description;
        }

        /// <summary>
        /// Gets the maintenance description.
        /// </summary>
        public string Description
        {
            // Read from the bundle so the value survives state restore; NotNull asserts a value
            // was stored.
            get =>
                Bundle.GetString(null, nameof(Description)).NotNull();

            private set => Bundle.SetString(value, nameof(Description));
        }
    }
}
