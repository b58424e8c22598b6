/*
 * Runs its handlers one at a time in the order they were added, and stops as soon as one marks the
 * error handled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;

namespace WelneRo.Framework.Presentation.Operations.ErrorHandlers
{
    public class CompositeErrorHandler : IErrorHandler
    {
        private readonly List<IErrorHandler> _errorHandlers = new List<IErrorHandler>();

        public CompositeErrorHandler()
        {
        }

        public CompositeErrorHandler(params IErrorHandler[] innerHandlers)
            : this()
        {
            if (innerHandlers.Any())
            {
                _errorHandlers.AddRange(innerHandlers);
            }
        }

        public void Add(IErrorHandler handler)
        {
            // Null handlers are skipped silently.
            if (handler != null)
            {
                _errorHandlers.Add(handler);
            }
        }

        public async Task HandleAsync(OperationContext context, OperationError<System.Exception> error, CancellationToken cancellationToken)
        {
            // The flag is reset first, so a leftover Handled value from earlier processing cannot
            // end the chain before any handler runs.
            error.Handled = false;

            foreach (var errorHandler in _errorHandlers)
            {
                // This is checked before each call, so a handler that sets Handled prevents every
                // later one from running.
                if (error.Handled)
                    return;

                await errorHandler.HandleAsync(context, error, cancellationToken);
            }

            // This is reached whenever the loop completes without an early return, even with an
            // empty list or when no handler claimed the error. The caller therefore sees the error
            // as handled whenever this method returns normally.
            error.Handled = true;
        }
    }
}
