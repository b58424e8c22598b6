using WelneRo.ZalnoRel.Infrastructure.Connectivity;
using System;
using System.Collections;
using WelneRo.ZalnoRel.Common.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using WelneRo.Framework.Maintenance;
using WelneRo.ZalnoRel.Application.Services.Models;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Infrastructure.Logs.Http;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.ExceptionHandlers
{
	public class ErrorResponseHandler : IErrorResponseHandler
	{
		private JsonSerializerSettings _jsonSerializerSettings;

		public ErrorResponseHandler()
		{
			// These settings are used only to deserialize error bodies; time spans are read in ISO
			// 8601 form.
			_jsonSerializerSettings = new JsonSerializerSettings
			{
				Formatting = Formatting.Indented,
				DateFormatHandling = DateFormatHandling.IsoDateFormat,
				DateTimeZoneHandling = DateTimeZoneHandling.Utc,
				NullValueHandling = NullValueHandling.Ignore,
				ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
				ContractResolver = new ReadOnlyJsonContractResolver(),
				Converters = new List<JsonConverter> { new Iso8601TimeSpanConverter() }
			};
		}
		
		/// <summary>
		/// Checks run in order and the first match wins. Returns false for anything unrecognised,
		/// and also when handling itself throws.
		/// </summary>
		public virtual bool TryHandle(Exception operationException, out Exception generatedException, CancellationToken cancellationToken = default)
		{
			generatedException = null;
				
			try
			{
				// Can be canceled by user if he switches another page
				if (operationException is OperationCanceledException && !cancellationToken.IsCancellationRequested)
				{
					// A cancellation the caller did not request, such as an HTTP client timeout,
					// is reported as a timeout. A caller-requested cancel falls through and is
					// left unhandled.
					generatedException = new ConnectionTimeoutException(Strings.Exception_TimedOut_Text, operationException);
					return true;
				}

				// This exception can be generated (i.e. when service close connection) or it could be 
				// thrown ConnectivityException by main service,
				// In this case we should to transform this exception to application ConnectivityException
				if (operationException is HttpOperationException httpOperationException)
				{
					// The helper's result is returned as is; even when it returns false,
					// generatedException still holds the original exception with context added.
					return TryHandleHttpOperationException(httpOperationException, out generatedException);
				}

				// Is secondary Service
				// This could be happen , when we try to send request via NSUrlConnection

				// Already ConcreteException(i.e.if platform didn't catch exception)
				if (operationException is ConnectivityException)
				{
					// Passed through unchanged so the original details are kept.
					generatedException = operationException;
					return true;
				}
					
				// Probably platform Exception (NSUrlException, WebException)
				if (operationException is WebException)
				{
					// The new exception does not wrap the WebException, so its details are
					// dropped.
					generatedException = new Infrastructure.Connectivity.ConnectivityException();
					return true;
				}

				return false;
			}
			catch
			{
				// cannot handle this exception 
				// because something happen during try to handle it
				generatedException = null;
				// An error inside the mapping, such as duplicate keys while copying context or
				// validation fields, ends up here and is reported as unhandled.
				return false;
			}
		}

		/// <summary>
		/// Try to handle <see cref="HttpOperationException"/>
		/// </summary>
		/// <param name="httpOperationException">exception from try to execute <see cref="HttpRequestMessage"/></param>
		/// <param name="generatedException">generated exception</param>
		/// <returns><see langword="true"/> when exception is handled, false otherwise</returns>
		protected virtual bool TryHandleHttpOperationException(HttpOperationException httpOperationException, out Exception generatedException)
		{
			// Defaults to the original exception, so the context below is still attached when no
			// specific exception is created.
			generatedException = httpOperationException;
			bool useParentContext = false;

			// Must run before Request is cleared, because the URI and Request-Id are read from the
			// request.
			var context = FetchHttpOperationContext(httpOperationException);

			// Remove request from exception
			// Request has unique request-id so we need to remove it to not pollute log
			httpOperationException.Request = null;

			// Response must be non-null here; StatusCode is read without a check.
			var response = httpOperationException.Response;

			// True only when the body is not blank and parses as ResponseError.
			bool canConvertResponseToError = TryGetResponseErrorFromException(httpOperationException, out ResponseError responseError);
			
			// Throw filled exceptions
			switch (response.StatusCode)
			{
				// This status code often generated when service unavailable
				case HttpStatusCode.NoContent: // Status code is 204
					// The mapped status codes take priority over any error code found in the body.
					generatedException = new NoContentResponseException(string.Empty);
					useParentContext = true;
					break;

				case HttpStatusCode.NotModified: // Status code is 304
					generatedException = new NotModifiedResponseException(string.Empty);
					useParentContext = true;
					break;

				case HttpStatusCode.Unauthorized: // Status code is 401
                    var unauthorizedResponseException = new UnauthorizedResponseException(string.Empty, httpOperationException);
                        
                    generatedException = unauthorizedResponseException;
                    useParentContext = true;
                    break;
	
				case HttpStatusCode.UpgradeRequired: // Status code is 426
					generatedException = new UpdateException(Strings.Exception_UpdateRequired);
					useParentContext = true;
					break;
	
				case HttpStatusCode.ServiceUnavailable: // Status code is 503
					generatedException = canConvertResponseToError ? new MaintenanceException(responseError.ErrorMessage, httpOperationException) : new MaintenanceException(httpOperationException);
					useParentContext = true;
					break;
			}

			// Additional exceptions is not created and response  has a validation error
			if (!useParentContext && canConvertResponseToError)
			{
				// The body's error code is checked only when the status code produced no exception
				// of its own.
				if (ResponseErrorCode.ValidationError.IsError(responseError.Code) ||
					ResponseErrorCode.SocialSignUpValidationError.IsError(responseError.Code))
				{
					// Validation error needed to specify exact problem with exact field
					var errorMessage = string.IsNullOrWhiteSpace(responseError.ErrorMessage) ? Strings.Exception_ValidationFailed : responseError.ErrorMessage;
					var errorCode = responseError.Code;
					// Copies are case-insensitive, so a lookup for "email" finds a server key
					// "Email". Keys that differ only in case make the copy throw.
					var validationErrors = new Dictionary<string, string>(responseError.Errors ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
					var data = new Dictionary<string, string>(responseError.Data ?? new Dictionary<string, string>(), StringComparer.OrdinalIgnoreCase);
					generatedException = new Domain.Exceptions.ValidationException(errorMessage, errorCode, validationErrors, data, httpOperationException);
					useParentContext = true;
				}
				else if (ResponseErrorCode.InternalServerError.IsError(responseError.Code))
				{
					generatedException = new Domain.Exceptions.ApiException(responseError.ErrorMessage, httpOperationException);
					useParentContext = true;
				}
			}

			// Fill exception by context
			// Additional information we need to fill context from inner exception
			if (generatedException != null)
			{
				// The indexer overwrites existing keys, so writing context back onto the original
				// exception does not throw.
				foreach (var contextPair in context)
				{
					generatedException.Data[contextPair.Key] = contextPair.Value;
				}

				// Additional information for server generated response error
				if (canConvertResponseToError)
				{
					generatedException.Data["ErrorNum"] = responseError.ErrorNumber.ToString();
					generatedException.Data["ErrorCode"] = responseError.Code;
					generatedException.Data["ErrorMessage"] = responseError.ErrorMessage;
				}
			}

			// True only when a new exception replaced the original.
			return useParentContext;
		}

		/// <summary>
		/// Try get <see cref="ResponseError"/> exception response content
		/// </summary>
		/// <param name="responseError">out return response error</param>
		/// <returns><see langword="true"/> when successfully converted to <see cref="ResponseError"/>, <see langword="false"/> otherwise</returns>
		protected bool TryGetResponseErrorFromException(HttpOperationException httpOperationException,
			out ResponseError responseError)
		{
			responseError = null;

			try
			{
				// An empty or whitespace body gives false without trying to deserialize.
				var httpResponseMessageContentJSonString = httpOperationException.Response?.Content;
				if (!string.IsNullOrWhiteSpace(httpResponseMessageContentJSonString))
				{
					// Any deserialization failure is swallowed and reported as false.
					responseError = SafeJsonConvert.DeserializeObject<ResponseError>(httpResponseMessageContentJSonString, _jsonSerializerSettings);
					return true;
				}
			}
			catch
			{
				// Cannot convert response content as response error
			}

			return false;
		}

		/// <summary>
		/// Fetch exception and request's data as context.
		/// </summary>
		/// <param name="httpOperationException">given http exception</param>
		/// <returns>dictionary with some exception's data.</returns>
		private IDictionary<object, object> FetchHttpOperationContext(HttpOperationException httpOperationException)
		{
			// Add throws on duplicate keys, so an exception whose Data already holds "RequestUri",
			// "Response", "StatusCode" or "Request-Id" makes this method throw.
			var dictionary = new Dictionary<object, object>();

			// Add url to data
			var url = httpOperationException.Request?.RequestUri?.ToString();
			if (url != null)
			{
				dictionary.Add("RequestUri", url);
			}

			var response = httpOperationException.Response;
			if (response != null)
			{
				// The whole response body is copied into the exception's Data.
				dictionary.Add("Response", response.Content);
				dictionary.Add("StatusCode", HttpLogFormatter.FormatStatusCode(response.StatusCode));
			}

			// Add request id to request
			var headers = httpOperationException.Request?.Headers;
			if (headers != null && headers.TryGetValue("Request-Id", out var headerValue))
			{
				// Only the first Request-Id value is kept.
				var value = headerValue.FirstOrDefault();
				if (headers != null && value != null)
				{
					dictionary.Add("Request-Id", value);
				}
			}

			// Add exception data
			foreach (DictionaryEntry dictionaryEntry in httpOperationException.Data)
			{
				dictionary.Add(dictionaryEntry.Key, dictionaryEntry.Value);
			}

			return dictionary;
		}
	}
}
