/*
 * Error response handler for combo bundle calls; its HTTP exception override passes every
 * HttpOperationException and context straight to the base handler, so behavior matches the base
 * class.
 */
using System;
using WelneRo.Framework.Core.ErrorResponseHandler;
using Microsoft.Rest;

namespace WelneRo.Framework.Core.Services.ComboBundle {
    public class ComboBundleErrorResponseHandler : ErrorResponseHandler.ErrorResponseHandler, IErrorResponseHandler {
        protected override bool TryHandleHttpOperationException(HttpOperationException httpOperationException, HttpOperationContext operationContext, out Exception generatedException) {
            return base.TryHandleHttpOperationException(httpOperationException, operationContext, out generatedException);
        }
    }
}
