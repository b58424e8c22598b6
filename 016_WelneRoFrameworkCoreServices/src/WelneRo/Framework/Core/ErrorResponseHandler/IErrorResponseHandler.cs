/*
 * Contract for turning an exception into another one: returns whether it was handled and gives the
 * replacement through the out parameter.
 */
using System;
using System.Threading;

namespace WelneRo.Framework.Core.ErrorResponseHandler
{
    public interface IErrorResponseHandler
    {
        bool TryHandle(Exception operationException, out Exception generatedException, CancellationToken cancellationToken = default);
    }
}
