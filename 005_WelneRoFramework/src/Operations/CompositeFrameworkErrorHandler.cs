using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using JetBrains.Annotations;

namespace WelneRo.Framework.Operations
{
    /// <summary>
    /// Represents a composite error handler.
    /// </summary>
    public class CompositeFrameworkErrorHandler : IErrorHandler
    {
        /// <summary>
        /// Kept in insertion order; the maintenance handler added by the constructor always runs
        /// first.
        /// </summary>
        private readonly List<IErrorHandler> _errorHandlers = new List<IErrorHandler>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositeFrameworkErrorHandler"/> class.
        /// </summary>
        public CompositeFrameworkErrorHandler() =>
            Add(new MaintenanceErrorHandler());

        /// <summary>
        /// Adds an error handler to the current <see cref="CompositeFrameworkErrorHandler"/>.
        /// </summary>
        /// <param name="errorHandler">The error handler.</param>
        public void Add(IErrorHandler errorHandler)
        {
            if (errorHandler is null)
            {
                throw new ArgumentNullException(nameof(errorHandler));
            }

            // Duplicates are ignored so one handler instance never runs twice for the same error.
            if (!_errorHandlers.Contains(errorHandler))
            {
                _errorHandlers.Add(errorHandler);
            }
        }

        /// <summary>
        /// Handles <paramref name="error"/> asynchronously.
        /// </summary>
        /// <param name="context">The operation context.</param>
        /// <param name="error">The error to handle.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public async Task HandleAsync(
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

            // Reset so a handler earlier in the chain can signal completion independently of any
            // prior state.
            error.Handled = false;

            foreach (IErrorHandler errorHandler in _errorHandlers)
            {
                // Stops at the first handler that marks the error handled; later handlers are
                // skipped.
                await errorHandler.HandleAsync(context, error, cancellationToken).ConfigureAwait(true);

                if (error.Handled)
                {
                    break;
                }
            }

            // Always reported as handled afterwards, even when no handler claimed it, so the error
            // is not passed further.
            error.Handled = true;
        }
    }
}
