/*
 * A try-pattern handler: it returns whether an operation's exception was handled and passes a
 * generated exception out.
 */
using System;
using System.Threading;

namespace WelneRo.ZalnoRel.Application.Services.ExceptionHandlers
{
    public interface IErrorResponseHandler
    {
        bool TryHandle(Exception operationException, out Exception generatedException, CancellationToken cancellationToken = default);
    }
}
