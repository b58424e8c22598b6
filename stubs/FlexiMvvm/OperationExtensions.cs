// Stand-in for FlexiMvvm (FlexiMvvm.Operations success handler taking the operation's token), written from the project's calls.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace FlexiMvvm.Operations
{
    public static class OperationTokenHandlerExtensions
    {
        /// <summary>Adds a success handler that gets the token the operation runs with.</summary>
        public static IOperation OnSuccess(this IOperation operation, Action<CancellationToken> handler)
        {
            return operation.OnSuccessAsync(cancellationToken =>
            {
                handler(cancellationToken);
                return Task.CompletedTask;
            });
        }
    }
}
