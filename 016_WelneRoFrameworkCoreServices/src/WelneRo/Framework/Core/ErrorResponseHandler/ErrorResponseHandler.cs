/*
 * Turns exceptions from API calls into framework exceptions. TryHandle sorts them by kind. A
 * cancellation the caller did not request becomes a timeout, a network failure becomes a
 * connectivity error, and an HTTP failure goes through a mapping driven by the status code and the
 * response body. For HTTP failures it first collects context: the request URI, the response body,
 * the Request-Id header and the Error parsed from the body. It then maps the status code and falls
 * back to the body's error code. Finally it attaches the context to the resulting exception's
 * Data. Derived classes can override TryHandle and the HTTP mapping step.
 */
using System;
using System.Linq;
using System.Net;
using Microsoft.Rest;
using ValidationException = WelneRo.Framework.Core.Exceptions.ValidationException;
using System.Threading;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.Connectivity;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Core.Services.Models;
using WelneRo.Framework.Core.Services.Update;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Maintenance;
using WelneRo.Framework.Serialization;

namespace WelneRo.Framework.Core.ErrorResponseHandler
{
    /// <summary>
    /// The base class for exceptions handler.
    /// </summary>
    public class ErrorResponseHandler : IErrorResponseHandler
    {
        /// <summary>
        /// Tries to handle operational exception.
        /// </summary>
        /// <param name="operationException">Operation exception.</param>
        /// <param name="generatedException">Result exception if handling was succeeded, otherwise empty.</param>
        /// <param name="cancellationToken">Cancellation token to check here.</param>
        /// <returns>'True' if exception was handled, etc - 'false'.</returns>
        public virtual bool TryHandle(
            Exception operationException,
            out Exception generatedException,
            CancellationToken cancellationToken = default)
        {
            // Ensures the out value is null on every path that returns without assigning it.
            generatedException = null;

            try
            {
                // An OperationCanceledException while the caller's token is not cancelled means
                // something other than the caller stopped the call. It is reported as
                // ConnectionTimeoutException, with the original kept as the inner exception.
                if (operationException is OperationCanceledException && !cancellationToken.IsCancellationRequested)
                {
                    generatedException = new ConnectionTimeoutException(
                        Strings.Exception_TimedOut_Text,
                        operationException);
                    return true;
                }
                
                // Reached only when the caller's token is cancelled. The rethrow lands in the
                // catch below, so this case returns false with a null output.
                if (operationException is OperationCanceledException)
                {
                    throw operationException;
                }
                
                // Returns whatever the HTTP mapping decides, including false for responses it does
                // not recognise.
                if (operationException is HttpOperationException httpOperationException)
                {
                    return TryHandleHttpOperationException(httpOperationException, out generatedException);
                }

                if (operationException is ConnectivityException)
                {
                    // An existing ConnectivityException is passed through as handled, without
                    // being wrapped.
                    generatedException = operationException;
                    return true;
                }
                
                if (operationException is WebException webException)
                {
                    // A WebException is wrapped in a ConnectivityException with the localized
                    // internet-connection message, keeping the original as the inner exception.
                    generatedException = new ConnectivityException(
                        Strings.Exception_InternetConnectionIssue,
                        webException);
                    return true;
                }

                return false;
            }
            catch
            {
                // Any exception raised while mapping, including the deliberate rethrow above,
                // becomes an unhandled result instead of escaping TryHandle.
                generatedException = null;

                return false;
            }
        }

        /// <summary>
        /// Builds the context once, then delegates to the virtual overload, so overrides receive
        /// the parsed error and the diagnostics already collected.
        /// </summary>
        private bool TryHandleHttpOperationException(
            HttpOperationException httpOperationException,
            out Exception generatedException)
        {
            // Must run before the overload below, because that overload clears the exception's
            // Request, which this step reads for the URI and the Request-Id.
            HttpOperationContext operationContext = FetchHttpOperationContext(httpOperationException);
            
            return TryHandleHttpOperationException(
                httpOperationException,
                operationContext,
                out generatedException);
        }
        
        protected virtual bool TryHandleHttpOperationException(
            HttpOperationException httpOperationException,
            HttpOperationContext operationContext,
            out Exception generatedException)
        {
            // Starts from the original exception with handledResult false. An unrecognised
            // response therefore returns false, while the out value still carries the original
            // exception with the context attached.
            generatedException = httpOperationException;
            bool handledResult = false;

            // Clears the Request from the exception; its URI and Request-Id were already copied
            // into the context.
            httpOperationException.Request = null;
            
            // Status codes are checked first, and a match here takes precedence over any error
            // code in the body. For example, a 503 becomes MaintenanceException even if the body
            // carries a validation code.
            switch (httpOperationException.Response.StatusCode)
            {
                case System.Net.HttpStatusCode.NoContent:
                    generatedException = new NoContentResponseException(string.Empty);
                    handledResult = true;
                    break;
                case System.Net.HttpStatusCode.NotModified:
                    generatedException = new NotModifiedResponseException(string.Empty);
                    handledResult = true;
                    break;
                case System.Net.HttpStatusCode.Unauthorized:
                    generatedException = new UnauthorizedResponseException(httpOperationException);
                    handledResult = true;
                    break;
                case System.Net.HttpStatusCode.UpgradeRequired:
                    generatedException = new UpdateRequiredException(Strings.Exception_UpdateRequired);
                    handledResult = true;
                    break;
                case System.Net.HttpStatusCode.ServiceUnavailable:
                    // Uses the message from the body when an Error was parsed; otherwise the
                    // MaintenanceException gets only the original exception.
                    generatedException = !operationContext.IsErrorRecognized
                        ? new MaintenanceException(httpOperationException)
                        : new MaintenanceException(operationContext.ResponseError.Message, httpOperationException);
                    handledResult = true;
                    break;
            }

            // Body error codes are consulted only when no status code matched and the body was
            // parsed into an Error.
            if (!handledResult && operationContext.IsErrorRecognized)
            {
                // The general validation code and the social sign-up validation code both map to
                // ValidationException. It carries the code, the field errors and the data from the
                // body.
                if (ResponseErrorCode.ValidationError.IsError(operationContext.ResponseError.Code) ||
                    ResponseErrorCode.SocialSignUpValidationError.IsError(operationContext.ResponseError.Code))
                {
                    // Falls back to the localized default message when the server message is null
                    // or empty.
                    string userDisplayedMessage = !string.IsNullOrEmpty(operationContext.ResponseError.Message)
                        ? operationContext.ResponseError.Message
                        : Strings.Exception_ValidationFailed;
                    generatedException = new ValidationException(
                        userDisplayedMessage,
                        operationContext.ResponseError.Code,
                        httpOperationException,
                        operationContext.ResponseError.Errors,
                        operationContext.ResponseError.Data);
                    handledResult = true;
                }
                else if (ResponseErrorCode.InternalServerError.IsError(operationContext.ResponseError.Code))
                {
                    generatedException = new ServerErrorException(operationContext.ResponseError.Message, httpOperationException);
                    handledResult = true;
                }
                else if (ResponseErrorCode.NotFoundError.IsError(operationContext.ResponseError.Code))
                {
                    generatedException = new NotFoundException(operationContext.ResponseError.Message, httpOperationException);
                    handledResult = true;
                }
                else if (ResponseErrorCode.AmbiguousDeliveryAddressError.IsError(operationContext.ResponseError.Code))
                {
                    generatedException =  new AmbiguousDeliveryAddressException(operationContext.ResponseError.Message, httpOperationException);
                    handledResult = true;
                }
            }

            // Copies the collected diagnostics into the exception's Data so they travel with it
            // when it is thrown. Data.Add throws on a key that is already present, and TryHandle's
            // catch then turns that into a false result.
            if (generatedException != null)
            {
                foreach (var pair in operationContext.Context)
                {
                    generatedException.Data.Add(pair.Key, pair.Value);
                }
            }

            return handledResult;
        }

        /// <summary>
        /// Collects diagnostics without requiring the request, the response or the headers to
        /// exist; each entry is added only when its source is non-null.
        /// </summary>
        private HttpOperationContext FetchHttpOperationContext(HttpOperationException httpOperationException)
        {
            var operationContext = new HttpOperationContext();

            var requestUri = httpOperationException.Request?.RequestUri?.ToString();
            if (requestUri != null)
            {
                operationContext.Context["RequestUri"] = requestUri;
            }

            var httpResponseContent = httpOperationException.Response?.Content;
            if (httpResponseContent != null)
            {
                operationContext.Context["Response"] = httpResponseContent;
            }

            var requestHeaders = httpOperationException.Request?.Headers;
            if (requestHeaders != null && requestHeaders.TryGetValue("Request-Id", out var requestIdHeaders))
            {
                // Only the first Request-Id header value is kept.
                var requestId = requestIdHeaders.FirstOrDefault();
                if (requestId != null)
                {
                    operationContext.Context["Request-Id"] = requestId;
                }
            }

            // ResponseError stays null when the body is blank or fails to deserialize, which makes
            // IsErrorRecognized false.
            if (TryGetResponseErrorFromException(httpOperationException, out Error httpResponseError))
            {
                operationContext.ResponseError = httpResponseError;
            }
            
            return operationContext;
        }

        /// <summary>
        /// Gives true once a non-blank body deserializes without an exception. A blank body or a
        /// parse failure gives false with a null output, because parse errors are swallowed.
        /// </summary>
        private bool TryGetResponseErrorFromException(
            HttpOperationException httpOperationException,
            out Error responseError)
        {
            responseError = null;

            try
            {
                var httpResponseContent = httpOperationException.Response?.Content;
                if (string.IsNullOrWhiteSpace(httpResponseContent) == false)
                {
                    responseError = FrameworkJsonSerializer.Deserialize<Error>(httpResponseContent);
                    return true;
                }
            }
            catch
            { }

            return false;
        }
        
        /// <summary>
        /// Holds the state for one failure: the parsed server Error, which is null when not
        /// recognised, and string diagnostics that are later copied into the exception's Data.
        /// </summary>
        protected class HttpOperationContext
        {
            public HttpOperationContext()
            {
                Context = new System.Collections.Generic.Dictionary<string, string>();
            }

            public Error ResponseError { get; set; }
            
            /// <summary>
            /// Gates every branch in the HTTP mapping that depends on the body, and picks which
            /// MaintenanceException constructor is used.
            /// </summary>
            public bool IsErrorRecognized => ResponseError != null;
            
            public System.Collections.Generic.IDictionary<string, string> Context { get; }
        }
    }
}
