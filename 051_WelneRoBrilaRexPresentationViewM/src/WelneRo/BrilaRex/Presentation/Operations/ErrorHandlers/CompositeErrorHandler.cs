/*
 * Runs a list of inner error handlers as one handler, in the order they were added. Each handler
 * sees the same error object, and once any of them sets Handled, the rest are skipped. After the
 * loop the error is always marked handled, whether or not an inner handler claimed it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;

namespace WelneRo.BrilaRex.Presentation.Operations.ErrorHandlers
{
    public class CompositeErrorHandler : IErrorHandler
    {
        private readonly List<IErrorHandler> _errorHandlers = new List<IErrorHandler>();

        public CompositeErrorHandler()
        {
        }

        /// <summary>
        /// Calling with no arguments gives an empty array, so nothing is added.
        /// </summary>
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
            // A null handler is ignored rather than stored.
            if (handler is null)
            {
                return;
            }

            _errorHandlers.Add(handler);
        }

        public async Task HandleAsync(OperationContext context, OperationError<Exception> error, CancellationToken cancellationToken)
        {
            // Clears any earlier flag so that a stale true value does not skip every handler.
            error.Handled = false;

            foreach (var errorHandler in _errorHandlers)
            {
                if (error.Handled)
                {
                    // Skips rather than breaks, so later handlers are passed over without being
                    // called.
                    continue;
                }
                await errorHandler.HandleAsync(context, error, cancellationToken);
            }

            error.Handled = true;
        }
    }
}
