/*
 * Turns an operation failure caused by a MaintenanceException, found on the exception itself or
 * among its inner exceptions, into navigation to the maintenance screen showing that exception's
 * message. When the failing operation belongs to an entry view model, that view model is passed to
 * the navigation call; otherwise an overload without it is used. Marking the error handled makes
 * the composite handler stop offering it to later handlers.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using JetBrains.Annotations;
using WelneRo.Framework.Maintenance;
using WelneRo.Framework.Maintenance.Views;
using WelneRo.Framework.Navigation;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Operations
{
    /// <summary>
    /// Represents an error handler that processes <see cref="MaintenanceException"/>.
    /// </summary>
    public sealed class MaintenanceErrorHandler : IErrorHandler
    {
        /// <summary>
        /// Handles <paramref name="error"/> asynchronously.
        /// </summary>
        /// <param name="context">The operation context.</param>
        /// <param name="error">The error to handle.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public Task HandleAsync(
            [NotNull] OperationContext context,
            [NotNull] OperationError<Exception> error,
            CancellationToken cancellationToken)
        {
            if (context is null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            if (error is null)
            {
                throw new ArgumentNullException(nameof(error));
            }

            if (error.Exception.TryGetSelfOrInnerOfType(out MaintenanceException? maintenanceException))
            {
                var frameworkNavigationService = context.DependencyProvider.Get<IFrameworkNavigationService>();
                // The message becomes the screen's description; MaintenanceParameters throws if it
                // is empty.
                var maintenanceParameters = new MaintenanceParameters(maintenanceException.Message);

                if (context.Owner is EntryViewModelBase entryViewModel)
                {
                    frameworkNavigationService.NavigateToMaintenance(entryViewModel, maintenanceParameters);
                }
                else
                {
                    frameworkNavigationService.NavigateToMaintenance(maintenanceParameters);
                }

                error.Handled = true;
            }

            // Other errors leave Handled unchanged, so the next handler can try them.
            return Task.CompletedTask;
        }
    }
}
