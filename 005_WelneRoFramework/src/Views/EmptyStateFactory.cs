using System;
using FlexiMvvm.Commands;
using WelneRo.Framework.Views.Localization;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Represents an empty state factory, which creates empty state view models.
    /// </summary>
    public sealed class EmptyStateFactory : IEmptyStateFactory
    {
        /// <summary>
        /// Creates an empty state view model for maintenance screen.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="refreshCommand">The refresh command to be executed on retry button tapped.</param>
        /// <returns>The empty state view model for maintenance screen.</returns>
        public EmptyStateViewModel CreateMaintenanceEmptyState(
            string description,
            Command refreshCommand) =>
            new(
                EmptyStateImage.Maintenance,
                ViewsStrings.Maintenance_Title,
                description is null
                    ? throw new ArgumentNullException(nameof(description))
                    : string.IsNullOrEmpty(description)
                        ? throw new ArgumentException("Value cannot be null or empty.", nameof(description))
                        : description,
                ViewsStrings.Maintenance_Refresh_Button,
                refreshCommand is null
                    ? throw new ArgumentNullException(nameof(refreshCommand))
                    : refreshCommand);
    }
}
